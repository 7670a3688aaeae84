// Stand-in for System.Management (WMI) on this platform, where Mono's copy throws
// NotImplementedException. Only the members the library calls; it answers from this machine.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    /// <summary>
    /// A WMI namespace on a machine, such as \\NAME\root\cimv2. Only this machine is reachable.
    /// </summary>
    public class ManagementScope
    {
        private readonly string path;

        public ManagementScope(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Connects to the scope: the server part must name this machine (or "."), the namespace root\cimv2.
        /// </summary>
        public void Connect()
        {
            var parts = this.path.TrimStart('\\').Split('\\');
            if (parts.Length != 3 || !(parts[0] == "." || string.Equals(parts[0], Environment.MachineName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new COMException("The RPC server is unavailable: " + this.path);
            }

            if (!string.Equals(parts[1] + "\\" + parts[2], @"root\cimv2", StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("Invalid namespace: " + this.path);
            }
        }
    }

    /// <summary>
    /// A WQL query of the form SELECT * FROM class.
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            this.QueryString = queryString;
        }

        internal string QueryString { get; }

        internal string ClassName
        {
            get
            {
                var words = this.QueryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var from = Array.FindIndex(words, w => string.Equals(w, "FROM", StringComparison.OrdinalIgnoreCase));
                return from >= 0 && from + 1 < words.Length ? words[from + 1] : null;
            }
        }
    }

    /// <summary>
    /// Runs a query in a scope.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// Gets the instances of the queried class. Win32_ComputerSystem is this machine.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            if (!string.Equals(this.query.ClassName, "Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid class: " + this.query.QueryString);
            }

            var computer = new ManagementObject();
            computer.Properties["PartOfDomain"] = ManagementObject.IsPartOfDirectory();
            return new ManagementObjectCollection(new[] { computer });
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The instances a query found.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly IEnumerable<ManagementObject> objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return this.objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// One WMI instance and its properties.
    /// </summary>
    public class ManagementObject
    {
        internal IDictionary<string, object> Properties { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetPropertyValue(string propertyName)
        {
            return this.Properties[propertyName];
        }

        /// <summary>
        /// This machine belongs to a directory when its LDAP clients are given one (ldap.conf(5)):
        /// the LDAPURI variable, or a URI line in the file named by LDAPCONF or in /etc/ldap/ldap.conf.
        /// </summary>
        internal static bool IsPartOfDirectory()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LDAPURI")))
            {
                return true;
            }

            var conf = Environment.GetEnvironmentVariable("LDAPCONF") ?? "/etc/ldap/ldap.conf";
            return File.Exists(conf) && File.ReadLines(conf).Any(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() == "URI");
        }
    }
}
