/*
 * Wraps total physical memory as a string of whole mebibytes, serialized under the key
 * TotalPhysicalMemory.
 */
using System.Runtime.Serialization;

namespace ClientSystemParam.model
{
    [DataContract]
   internal class Memory
    {
        private string totalPhysicalMemory1;

        [DataMember]
        public string TotalPhysicalMemory
        {
            get { return totalPhysicalMemory1; }
            set { totalPhysicalMemory1 = value; }
        }
    }
}
