// Stand-in for Windows' WMI (System.Management), which Mono does not implement: the classes
// that SystemParamUtil asks for, read afresh from /proc and /sys on each call.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        // Nothing native is held here; WMI's handles are released by Dispose on Windows.
        public void Dispose()
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (path)
            {
                case "Win32_Processor":
                    string model = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"));
                    return new ManagementObjectCollection(Instance("Name", model?.Substring(model.IndexOf(':') + 1).Trim()));
                case "Win32_ComputerSystem":
                    string memTotal = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
                    ulong kilobytes = ulong.Parse(memTotal.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
                    // Only these three properties exist on the instance, so any other name reads
                    // null, whereas the WMI class has many more.
                    return new ManagementObjectCollection(Instance("UserName", Environment.UserName,
                        "SystemType", RuntimeInformation.OSArchitecture.ToString(),
                        "TotalPhysicalMemory", kilobytes * 1024));
                case "Win32_DiskDrive":
                    return new ManagementObjectCollection(Directory.GetFileSystemEntries("/sys/block").OrderBy(d => d)
                        .Where(d => Directory.Exists(Path.Combine(d, "device")))
                        .Select(d => Instance("Model", File.Exists(Path.Combine(d, "device", "model"))
                            ? File.ReadAllText(Path.Combine(d, "device", "model")).Trim() : Path.GetFileName(d)))
                        .ToArray());
                case "Win32_NetworkAdapter":
                    return new ManagementObjectCollection(Directory.GetFileSystemEntries("/sys/class/net").OrderBy(n => n)
                        .Where(n => File.ReadAllText(Path.Combine(n, "type")).Trim() == "1")
                        .Select(n => Instance(
                            "NetConnectionStatus", File.ReadAllText(Path.Combine(n, "operstate")).Trim() == "up" ? (ushort)2 : (ushort)7,
                            "MACAddress", File.ReadAllText(Path.Combine(n, "address")).Trim().ToUpperInvariant(),
                            "AdapterTypeID", (ushort)0,
                            "AdapterType", "Ethernet 802.3"))
                        .ToArray());
                // An unknown class throws ArgumentException here at once, whereas
                // System.Management reports it as a ManagementException.
                default:
                    throw new ArgumentException("Invalid class: " + path);
            }
        }

        private static ManagementObject Instance(params object[] namesAndValues)
        {
            var properties = new Dictionary<string, object>();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                properties[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }
            return new ManagementObject(properties);
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly ManagementObject[] instances;

        internal ManagementObjectCollection(params ManagementObject[] instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }

        /// <summary>
        /// This is empty here, whereas in System.Management it releases the collection's native WMI
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> properties)
        {
            Properties = new PropertyDataCollection(properties);
        }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> properties;

        internal PropertyDataCollection(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// A property that the instance lacks reads null.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            // This differs from System.Management, whose indexer throws ManagementException for an
            // unknown property name.
            get
            {
                properties.TryGetValue(propertyName, out object value);
                return new PropertyData(value);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
