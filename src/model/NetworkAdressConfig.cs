/*
 * Pairs the host name with the adapters from NetAdapterUtil.ShowNetworkInterfaceMessage;
 * GetAddressInfo places it in ResultMsgObject.resultObj, and each property becomes a same-named
 * JSON key.
 */
using System.Runtime.Serialization;

namespace ClientSystemParam.model
{
    [DataContract]
    class NetworkAdressConfig
    {
        private string hostname1 ;
        [DataMember]
        public string hostname
        {
            get { return hostname1; }
            set { hostname1 = value; }
        }
        private NetworkAdepter[] networkAdepter1 ;
        [DataMember]
        public NetworkAdepter[] networkAdepter
        {
            get { return networkAdepter1; }
            set { networkAdepter1 = value; }
        }
    }
}
