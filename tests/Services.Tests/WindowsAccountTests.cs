/*
 * Tests WindowsDirectoryServicesAccessor on this host. Local accounts and groups are looked up by
 * name. Domain accounts come from an LDAP directory that a private slapd process serves on a
 * loopback port, named in the LDAPURI environment variable while the fact runs. The Slapd helper
 * writes a config and LDIF entries to a temporary folder, loads them with slapadd, starts slapd
 * and waits until it accepts connections. Disposing it kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class WindowsAccountTests
    {
        [Fact]
        public void LooksUpLocalAccountsOfThisMachine()
        {
            var accessor = new WindowsDirectoryServicesAccessor();
            // IgnoreComputerName looks up the bare name; the current user is expected to be a
            // local user in a workgroup.
            var user = accessor.GetWindowsAccountInfo(Environment.UserName, DirectoryServiceAccessType.IgnoreComputerName);
            // Comparing the three values as one array reports all of them in a single failure
            // message.
            Assert.Equal(new object[] { AccountType.Local, ServiceEnviromentType.WorkGroup, AccountCategory.User },
                         new object[] { user.AccountType, user.EnviromentType, user.Category });

            Assert.Equal(AccountCategory.Group, accessor.GetWindowsAccountInfo("nogroup", DirectoryServiceAccessType.IgnoreComputerName).Category);
            Assert.Equal(AccountType.Undefined, accessor.GetWindowsAccountInfo("no-such-account", DirectoryServiceAccessType.IgnoreComputerName).AccountType);
            // A name with a computer part is taken as a built-in local account only when allowed.
            Assert.Equal(AccountType.Local, accessor.GetWindowsAccountInfo(Environment.MachineName + "\\x", DirectoryServiceAccessType.AllowBuiltInAccount).AccountType);
            // With IgnoreComputerName, a name with the machine prefix that matches no account
            // stays undefined.
            Assert.Equal(AccountType.Undefined, accessor.GetWindowsAccountInfo(Environment.MachineName + "\\x", DirectoryServiceAccessType.IgnoreComputerName).AccountType);
        }

        [Fact]
        public void LooksUpDomainAccountsInTheDirectory()
        {
            using (var slapd = new Slapd())
            {
                // The variable is set before the accessor is created and cleared in finally, so
                // later tests do not see this server.
                Environment.SetEnvironmentVariable("LDAPURI", "ldap://" + slapd.Host);
                try
                {
                    var accessor = new WindowsDirectoryServicesAccessor();
                    // The domain part is slapd's host and port. The name is upper case while the
                    // entry holds "alice", and sAMAccountName uses caseIgnoreMatch, so the lookup
                    // still finds it.
                    var user = accessor.GetWindowsAccountInfo(slapd.Host + "\\ALICE", DirectoryServiceAccessType.IgnoreComputerName);
                    Assert.Equal(new object[] { AccountType.Domain, ServiceEnviromentType.ActiveDirectory, AccountCategory.User, "Alice Smith", "Engineer" },
                                 new object[] { user.AccountType, user.EnviromentType, user.Category, user.DisplayName, user.Description });
                    // "staff" has the group object class, so it is expected to come back with the
                    // Group category.
                    Assert.Equal(AccountCategory.Group, accessor.GetWindowsAccountInfo(slapd.Host + "\\staff", DirectoryServiceAccessType.IgnoreComputerName).Category);

                    // Not found in the directory: undefined, or a built-in local account when allowed.
                    Assert.Equal(AccountType.Undefined, accessor.GetWindowsAccountInfo(slapd.Host + "\\bob", DirectoryServiceAccessType.IgnoreComputerName).AccountType);
                    // "bob" has no entry in the directory, so only AllowBuiltInAccount makes it a
                    // local account.
                    Assert.Equal(AccountType.Local, accessor.GetWindowsAccountInfo(slapd.Host + "\\bob", DirectoryServiceAccessType.AllowBuiltInAccount).AccountType);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("LDAPURI", null);
                }
            }
        }

        /// <summary>
        /// Debian's slapd on 127.0.0.1, with the directory attributes the accessor reads.
        /// </summary>
        private sealed class Slapd : IDisposable
        {
            /// <summary>
            /// The config is a format string in which {0} becomes the database folder. Besides
            /// three stock schemas, it defines only the sAMAccountName attribute and the user and
            /// group classes that the entries need.
            /// </summary>
            private const string Conf =
@"include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
attributetype ( 1.2.840.113556.1.4.221 NAME 'sAMAccountName' EQUALITY caseIgnoreMatch SYNTAX 1.3.6.1.4.1.1466.115.121.1.15 SINGLE-VALUE )
objectclass ( 1.2.840.113556.1.5.9 NAME 'user' SUP inetOrgPerson STRUCTURAL MAY sAMAccountName )
objectclass ( 1.2.840.113556.1.5.8 NAME 'group' SUP top STRUCTURAL MUST cn MAY ( sAMAccountName $ displayName $ description ) )
modulepath /usr/lib/ldap
moduleload back_mdb
defaultsearchbase dc=test
database mdb
suffix dc=test
directory {0}
";

            /// <summary>
            /// LDIF for slapadd holds the domain root, one user and one group. Blank lines separate
            /// the entries, as LDIF requires.
            /// </summary>
            private const string Entries =
@"dn: dc=test
objectClass: domain
dc: test

dn: cn=alice,dc=test
objectClass: user
cn: alice
sn: Smith
sAMAccountName: alice
displayName: Alice Smith
description: Engineer

dn: cn=staff,dc=test
objectClass: group
cn: staff
sAMAccountName: staff
displayName: Staff
description: All staff
";

            /// <summary>
            /// The field initializer creates the folder before the constructor body runs, so the
            /// config and database paths can be built from it.
            /// </summary>
            private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "slapd-" + Guid.NewGuid().ToString("N"))).FullName;
            private readonly Process process;

            public Slapd()
            {
                // Binding to port 0 lets the system pick a free port. The port is read and the
                // listener released so that slapd can bind it.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                this.Host = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();

                var conf = Path.Combine(this.folder, "slapd.conf");
                File.WriteAllText(conf, string.Format(Conf, Directory.CreateDirectory(Path.Combine(this.folder, "db")).FullName));
                File.WriteAllText(Path.Combine(this.folder, "entries.ldif"), Entries);
                // slapadd must finish loading the entries before slapd opens the database, so its
                // exit is awaited.
                Process.Start(new ProcessStartInfo("/usr/sbin/slapadd", "-f " + conf + " -l " + Path.Combine(this.folder, "entries.ldif")) { UseShellExecute = false }).WaitForExit();
                // -d 0 keeps slapd in the foreground, so this Process handle is the server itself
                // and Kill stops it.
                this.process = Process.Start(new ProcessStartInfo("/usr/sbin/slapd", "-d 0 -f " + conf + " -h ldap://" + this.Host + "/") { UseShellExecute = false });
                // The loop tries up to 100 times, 100 ms apart (about 10 s), until a TCP connect
                // to the port succeeds.
                for (var i = 0; i < 100; i++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", int.Parse(this.Host.Split(':')[1])).Close();
                        return;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public string Host { get; }

            public void Dispose()
            {
                // Waiting for exit after Kill means slapd no longer runs on the database files
                // when the folder is deleted.
                this.process.Kill();
                this.process.WaitForExit();
                Directory.Delete(this.folder, true);
            }
        }
    }
}
