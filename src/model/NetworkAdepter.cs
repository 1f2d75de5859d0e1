/*
 * Serializable record of one network adapter, with seven string members for media subtype,
 * caption, MAC address, IP address, subnet, gateway and DNS search order.
 */
using System.Runtime.Serialization;  
namespace ClientSystemParam.model
{
    /// <summary>
    /// Unlike Cpu, Disk and ProcessInfo, which have default internal access, this class is public.
    /// </summary>
    [DataContract]
    public class  NetworkAdepter
    {
        private string mediaSubType;
        private string caption;
        private string macAddrress;
        /// <summary>
        /// Each address field is a single string, so holding several values means packing them into
        /// one string before setting it.
        /// </summary>
        private string iPAddress;
        private string iPSubnet;
        private string defaultIPGateway;
        private string dNSServerSearchOrder;
       
        [DataMember]
        public string MediaSubType { get => mediaSubType; set => mediaSubType = value; }
        [DataMember]
        public string Caption { get => caption; set => caption = value; }
        [DataMember]
        public string MacAddrress { get => macAddrress; set => macAddrress = value; }
        [DataMember]
        public string IPAddress { get => iPAddress; set => iPAddress = value; }
        [DataMember]
        public string IPSubnet { get => iPSubnet; set => iPSubnet = value; }
        [DataMember]
        public string DefaultIPGateway { get => defaultIPGateway; set => defaultIPGateway = value; }
        [DataMember]
        public string DNSServerSearchOrder { get => dNSServerSearchOrder; set => dNSServerSearchOrder = value; }
    }
}
