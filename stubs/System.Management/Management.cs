// Stand-in for System.Management (WMI, a Windows service; Mono's own throws NotImplementedException).
// Only the members HardWareInfo calls; the WMI classes it asks for are answered from this machine's
// /proc, /sys and network interfaces. What the machine does not have gives no object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        internal void Add(string name, object value)
        {
            properties[name] = new PropertyData { Value = value };
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// A property name the object does not have throws KeyNotFoundException in this stub, where
        /// the real class throws ManagementException.
        /// </summary>
        public object this[string propertyName]
        {
            get { return properties[propertyName].Value; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private readonly string className;

        /// <summary>
        /// The whole path is taken as the class name. A path that includes a namespace, such as
        /// root\cimv2:Win32_Processor, therefore yields no instances here, while the real class
        /// accepts it.
        /// </summary>
        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(LocalMachine.Instances(className));
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string className;

        /// <summary>Takes a query of the form "select * from CLASS".</summary>
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the last word is used, so with a WHERE clause the stub takes the condition's
            // last word as the class; the real searcher parses the full WQL query.
            className = words[words.Length - 1];
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(LocalMachine.Instances(className));
        }
    }

    internal static class LocalMachine
    {
        // CPUID leaf 1 EDX feature bits, by their /proc/cpuinfo flag names (null: reserved bit).
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        internal static List<ManagementObject> Instances(string className)
        {
            List<ManagementObject> result = new List<ManagementObject>();
            // A class not listed here gives an empty collection in this stub, whereas real WMI
            // throws ManagementException for an invalid class.
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    string processorId = ProcessorId();
                    if (processorId != null)
                    {
                        result.Add(Make("ProcessorId", processorId));
                    }
                    break;
                case "win32_networkadapterconfiguration":
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        {
                            continue;
                        }
                        List<System.Net.IPAddress> addresses = adapter.GetIPProperties().UnicastAddresses
                            .Select(a => a.Address)
                            .OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToList();
                        bool ipEnabled = adapter.OperationalStatus == OperationalStatus.Up &&
                            addresses.Any(a => a.AddressFamily == AddressFamily.InterNetwork);
                        byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                        string macAddress = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                        result.Add(Make("IPEnabled", ipEnabled, "MacAddress", macAddress, "IpAddress", addresses.Select(a => a.ToString()).ToArray()));
                    }
                    break;
                case "win32_physicalmedia":
                    if (Directory.Exists("/sys/block"))
                    {
                        foreach (string disk in Directory.GetDirectories("/sys/block"))
                        {
                            string serial = ReadText(Path.Combine(disk, "device/serial"));
                            if (!string.IsNullOrEmpty(serial))
                            {
                                result.Add(Make("SerialNumber", serial));
                            }
                        }
                    }
                    break;
                case "win32_baseboard":
                    if (Directory.Exists("/sys/class/dmi/id"))
                    {
                        result.Add(Make("SerialNumber", ReadText("/sys/class/dmi/id/board_serial"),
                            "Manufacturer", ReadText("/sys/class/dmi/id/board_vendor"),
                            "Product", ReadText("/sys/class/dmi/id/board_name")));
                    }
                    break;
                case "win32_computersystem":
                    string memTotal = ReadText("/proc/meminfo").Split('\n').First(l => l.StartsWith("MemTotal:"));
                    long bytes = long.Parse(memTotal.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
                    // TotalPhysicalMemory is a string in this stub; in WMI it is a 64-bit unsigned
                    // integer.
                    result.Add(Make("UserName", Environment.MachineName + "\\" + Environment.UserName,
                        "SystemType", Environment.Is64BitOperatingSystem ? "x64-based PC" : "X86-based PC",
                        "TotalPhysicalMemory", bytes.ToString()));
                    break;
            }
            return result;
        }

        /// <summary>
        /// WMI's form: CPUID leaf 1 EDX then EAX (the signature), as 16 hex digits, rebuilt from the
        /// first processor's family, model, stepping and flags.
        /// </summary>
        private static string ProcessorId()
        {
            string cpuinfo = ReadText("/proc/cpuinfo");
            if (cpuinfo == null)
            {
                return null;
            }
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in cpuinfo.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (line.Trim().Length == 0 && fields.Count > 0)
                {
                    break;
                }
                if (colon > 0 && !fields.ContainsKey(line.Substring(0, colon).Trim()))
                {
                    fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            if (!fields.ContainsKey("cpu family") || !fields.ContainsKey("model") || !fields.ContainsKey("stepping"))
            {
                return null;
            }
            int family = int.Parse(fields["cpu family"]);
            int model = int.Parse(fields["model"]);
            int stepping = int.Parse(fields["stepping"]);
            uint eax = (uint)(stepping & 0xF) | (uint)(model & 0xF) << 4 | (uint)Math.Min(family, 0xF) << 8 |
                (uint)(model >> 4) << 16 | (uint)Math.Max(family - 0xF, 0) << 20;
            HashSet<string> flags = new HashSet<string>((fields.ContainsKey("flags") ? fields["flags"] : "").Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < EdxFlags.Length; bit++)
            {
                if (EdxFlags[bit] != null && flags.Contains(EdxFlags[bit]))
                {
                    edx |= 1u << bit;
                }
            }
            return edx.ToString("X8") + eax.ToString("X8");
        }

        private static ManagementObject Make(params object[] namesAndValues)
        {
            ManagementObject mo = new ManagementObject();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                mo.Properties.Add((string)namesAndValues[i], namesAndValues[i + 1]);
            }
            return mo;
        }

        private static string ReadText(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
