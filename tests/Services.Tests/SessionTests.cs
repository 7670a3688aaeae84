/*
 * Checks SessionManager against a TestServer: online and offline sessions, a project's service
 * accessors, refusal of a non-member and a server version check. Manager builds each
 * SessionManager from the test server's host and port, with an optional working folder for the
 * project's working copy. The online tests seed the server's data with projects, users, roles and
 * memberships before creating a session. The current Windows account, held in Me, is the user
 * seeded as the project member.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Seeded as the project's member, so sessions created with no explicit credential are
        /// expected to be accepted for the project.
        /// </summary>
        private static readonly string Me = WindowsIdentity.GetCurrent().Name;

        private static SessionManager Manager(TestServer server, string workingFolder = null)
        {
            // The port comes from the running server, so each test talks only to its own
            // TestServer.
            return new SessionManager(new ServiceSessionConfiguration(TestServer.Host, (uint)server.Port), workingFolder);
        }

        [Fact]
        public void OnlineAndOfflineSessionsOpenAndClose()
        {
            using (var server = new TestServer())
            {
                IServerSession session = Manager(server).CreateSession();
                Assert.True(session.IsConnected);
                session.Dispose();
                // After Dispose the session must report itself disposed and no longer connected.
                Assert.True(session.IsDisposed);
                Assert.False(session.IsConnected);
            }

            // Offline needs no server at all.
            var offline = new SessionManager(new ServiceSessionConfiguration(TestServer.Host, 1)).CreateSession(SessionType.Offline);
            Assert.False(offline.IsConnected);
            offline.Dispose();

            // Another user's session opens where the local data folder does not name the current user.
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Points XDG_DATA_HOME at a new, empty temp path, so the local data folder holds
            // nothing for the current user; the setting applies to the whole process, so the
            // finally block restores the previous value even if creating the session throws.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            try
            {
                new SessionManager(new ServiceSessionConfiguration(TestServer.Host, 1)).CreateSession(new UserCredential("stranger", "secret", string.Empty), SessionType.Offline).Dispose();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            }
        }

        [Fact]
        public void AProjectOpensWithAnAccessorOfEachPart()
        {
            string workingFolder = Path.Combine(Path.GetTempPath(), "wc-" + Guid.NewGuid().ToString("N"));
            using (var server = new TestServer())
            {
                Guid id = Guid.NewGuid();
                server.Data.AddProject("P1", id);
                server.Data.AddUser(Me, "me");
                server.Data.AddRole("Engineer", "writes", true);
                server.Data.AddMember(id, Me, "Engineer");
                var stranger = new UserCredential("stranger", "secret", string.Empty);
                // The stranger is a known user of the server but has no membership, so that user's
                // session opens while access to the project is refused.
                server.Data.AddUser(stranger.CreateAccountInfo().Account, "no member");

                using (IServerSession session = Manager(server, workingFolder).CreateSession())
                {
                    // Single throws unless exactly one project is listed, which holds here because
                    // only P1 was added.
                    IProjectDefinition project = session.CreateProjectExploreServiceAccessor().GetProjectList().Projects.Single();
                    IServiceAccessorManager accessors = session.CreateServiceAccessorManager(project);

                    // The working copy is checked out through the session's own revision channel.
                    accessors.GetServiceAccessor<IRevisionServiceAccessor>().Initialize();
                    // Initialize must leave a .svn folder somewhere below the working folder.
                    Assert.NotEmpty(Directory.GetDirectories(workingFolder, ".svn", SearchOption.AllDirectories));
                    Assert.NotNull(accessors.GetServiceAccessor<IBrowseServiceAccessor>());
                    Assert.NotNull(accessors.GetServiceAccessor<IEngineeredServiceAccessor>());
                    Assert.NotNull(accessors.GetServiceAccessor<IMasteredServiceAccessor>());
                    Assert.NotNull(accessors.GetServiceAccessor<IFileSyncServiceAccessor>());
                    // Paths built by the accessor manager's URP helper must lie inside the working
                    // folder that was given to the SessionManager.
                    Assert.StartsWith(workingFolder, accessors.UrpHelper.CreateUrp("Data").FullPath);

                    // Another user's session opens while this one is open; a user of the server
                    // who is not a member of the project is refused for it.
                    using (IServerSession other = Manager(server, workingFolder).CreateSession(stranger))
                    {
                        // The stranger's session itself opens; the refusal comes only when it asks
                        // for this project's accessors.
                        Assert.Throws<AuthenticationFailException>(() => other.CreateServiceAccessorManager(project));
                    }
                }
            }
        }

        [Fact]
        public void AnOlderServerRefusesTheSession()
        {
            using (var server = new TestServer())
            {
                // Writes an older version into the server's data folder before connecting, so
                // creating the session must then fail on the version check.
                File.WriteAllText(Path.Combine(server.DataFolder, "server-version.txt"), "1.0.0");
                Assert.Throws<IncompatibleAccessLibVersionException>(() => Manager(server).CreateSession());
            }
        }
    }
}
