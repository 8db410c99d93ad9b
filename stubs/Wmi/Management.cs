// Stand-in for WMI (System.Management, which throws NotImplementedException on Mono): the
// ManagementClass, ManagementObjectSearcher and ManagementObject members that HardWare calls,
// answered from this machine's /proc and /sys by Win32Classes. Compiled into ValriZo when
// '$(OS)' != 'Windows_NT'; the source types win over the referenced assembly's (warning CS0436).
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// The path is kept whole as the class name: a namespace-qualified path such as
    /// root\cimv2:Win32_Processor is not split here, unlike System.Management, and Win32Classes
    /// then rejects it.
    /// </summary>
    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(className);
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>Runs a WQL "select ... from Class" query; where clauses are not supported.</summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query, @"^\s*select\s+.+?\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new NotSupportedException("WQL query not supported here: " + query);
            }
            return new ManagementObjectCollection(m.Groups[1].Value);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly string className;

        internal ManagementObjectCollection(string className)
        {
            this.className = className;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (Dictionary<string, object> values in Win32Classes.Instances(className))
            {
                yield return new ManagementObject(values);
            }
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly PropertyDataCollection properties;

        internal ManagementObject(Dictionary<string, object> values)
        {
            properties = new PropertyDataCollection(values);
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName].Value; }
        }

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            get
            {
                object value;
                if (!values.TryGetValue(propertyName, out value))
                {
                    // A property the object lacks throws KeyNotFoundException here, where
                    // System.Management throws ManagementException; each object holds only the one
                    // or two properties Win32Classes fills.
                    throw new KeyNotFoundException("Not found: " + propertyName);
                }
                return new PropertyData(value);
            }
        }
    }

    public class PropertyData
    {
        private readonly object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
