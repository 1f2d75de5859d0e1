/*
 * Holds the device snapshot that GetDeviceInfo builds: host name, CPU, memory, disk list and
 * process list. Each property is a DataMember under its own name, so DataContractJsonSerializer
 * emits JSON keys with the same spelling, in alphabetical order by default.
 */
using System.Runtime.Serialization;

namespace ClientSystemParam.model
{
    [DataContract]
    class DeviceConfig
    {
        private string hostname1;
        [DataMember]
        public string hostname
        {
            get { return hostname1; }
            set { hostname1 = value; }
        }
        private Cpu cpu1;
        [DataMember]
        public Cpu cpu
        {
            get { return cpu1; }
            set { cpu1 = value; }
        }

        private Memory memory1;
        [DataMember]
        public Memory memory
        {
            get { return memory1; }
            set { memory1 = value; }
        }
        private Disk[] disk1;
        [DataMember]
        public Disk[] disk
        {
            get { return disk1; }
            set { disk1 = value; }
        }

        private ProcessInfo[] process1;
        [DataMember]
        public ProcessInfo[] process
        {
            get { return process1; }
            set { process1 = value; }
        }
    }
}
