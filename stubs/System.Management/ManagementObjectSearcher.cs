// Stand-in for WMI (System.Management), whose searcher Mono does not implement. A query of
// Win32_PnPEntity lists the tax device that is plugged in, as the file named by the environment
// variable TAXDEVICE says (its line "kind=skp|jsp|ukey"); with no such file, no device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementBaseObject(string name)
        {
            properties["Name"] = name;
        }

        public object this[string propertyName]
        {
            // An unknown property gives null in this stub, unlike System.Management, which throws
            // a ManagementException.
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
    {
        private readonly List<ManagementBaseObject> items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Dictionary<string, string> DeviceNames = new Dictionary<string, string>
        {
            { "skp", "NISEC TCG-01 USB Device" },
            { "jsp", "AISINO JSP shuikong USB Device" },
            { "ukey", "ChinaTax SWUKey USB Device" }
        };

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> found = new List<ManagementBaseObject>();
            // Any query naming Win32_PnPEntity gets the same list with no WHERE filtering, unlike
            // WMI, which evaluates the whole query.
            if (queryString.IndexOf("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase) < 0)
                return new ManagementObjectCollection(found);
            found.Add(new ManagementBaseObject("USB Root Hub"));
            string file = Environment.GetEnvironmentVariable("TAXDEVICE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] pair = line.Split(new[] { '=' }, 2);
                    if (pair.Length == 2 && pair[0].Trim() == "kind" && DeviceNames.TryGetValue(pair[1].Trim().ToLowerInvariant(), out string name))
                        found.Add(new ManagementBaseObject(name));
                }
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose() { }
    }
}
