// Stand-in for System.DirectoryServices.AccountManagement on this platform, which Mono lacks.
// Only the members the library calls; local accounts are this machine's users and groups
// (/etc/passwd, /etc/group).
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine
    }

    public enum IdentityType
    {
        SamAccountName
    }

    /// <summary>
    /// The store of accounts: this machine's account files.
    /// </summary>
    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType, string name)
        {
            if (!string.Equals(name, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Only this machine's accounts can be read: " + name);
            }
        }

        /// <summary>
        /// Finds the line of an account file whose first field is the name, compared as Windows does, without case.
        /// </summary>
        internal string[] FindEntry(string file, string name)
        {
            return File.ReadLines(file)
                .Select(l => l.Split(':'))
                .FirstOrDefault(f => string.Equals(f[0], name, StringComparison.OrdinalIgnoreCase));
        }

        public void Dispose()
        {
        }
    }

    public abstract class Principal
    {
        public string DisplayName { get; protected set; }

        public string Description { get; protected set; }
    }

    /// <summary>
    /// A user of /etc/passwd; the comment field (GECOS) holds the full name first and other text last.
    /// </summary>
    public class UserPrincipal : Principal
    {
        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            var entry = context.FindEntry("/etc/passwd", identityValue);
            if (entry == null)
            {
                return null;
            }

            var gecos = entry.Length > 4 ? entry[4].Split(',') : new string[0];
            return new UserPrincipal
            {
                DisplayName = gecos.Length > 0 && gecos[0].Length > 0 ? gecos[0] : null,
                Description = gecos.Length > 4 && gecos[4].Length > 0 ? gecos[4] : null
            };
        }
    }

    /// <summary>
    /// A group of /etc/group, which holds no names or text beside the group name.
    /// </summary>
    public class GroupPrincipal : Principal
    {
        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            return context.FindEntry("/etc/group", identityValue) == null ? null : new GroupPrincipal();
        }
    }
}
