/*
 * Serializable record of a CPU, carrying a single Name string member.
 */
using System;
using System.Runtime.Serialization;  

namespace ClientSystemParam.model
{
    [DataContract]  
    class Cpu
    {
        private String name;

        [DataMember]
        public string Name { get => name; set => name = value; }
    }
}
