/*
 * Serializable record of one disk drive, with six string members for name, file-system format,
 * drive type, volume label, total size and free space.
 */
using System.Runtime.Serialization;  

namespace ClientSystemParam.model
{
    /// <summary>
    /// Only the properties marked DataMember are serialized, under their property names; the
    /// private backing fields are not written separately.
    /// </summary>
    [DataContract]
    class Disk
    {
        private string name;
        private string driveFormat;
        private string driveType;
        private string volumeLabel;
        private string totalSize;
        private string totalFreeSpace;

        [DataMember]
        public string Name { get => name; set => name = value; }
        [DataMember]
        public string DriveFormat { get => driveFormat; set => driveFormat = value; }
        [DataMember]
        public string DriveType { get => driveType; set => driveType = value; }
        [DataMember]
        public string VolumeLabel { get => volumeLabel; set => volumeLabel = value; }
        [DataMember]
        public string TotalSize { get => totalSize; set => totalSize = value; }
        [DataMember]
        public string TotalFreeSpace { get => totalFreeSpace; set => totalFreeSpace = value; }
    }

   
}
