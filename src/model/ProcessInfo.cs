/*
 * Serializable record of a process, holding its id and name as two string members.
 */
using System.Runtime.Serialization;  

namespace ClientSystemParam.model
{
    [DataContract]
    class ProcessInfo
    {
        private string id;
        private string processName;

        [DataMember]
        public string Id { get => id; set => id = value; }
        [DataMember]
        public string ProcessName { get => processName; set => processName = value; }
    }
}
