/*
 * Exercises the project-explore service over a TCP channel against a TestServer seeded with
 * projects, users, functions, roles and memberships. CreateAccessor opens a channel for one
 * account and wraps it in ProjectExploreServiceAccessor, so each accessor acts as that login user.
 * The first test checks what alice sees: her project list, a role's members and her function
 * access rights. It also checks that an unknown user and an unknown project are refused. The
 * second test round-trips a ProjectDefinition through the XML cache file.
 */
using System;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class ProjectExploreTests
    {
        private static IProjectExploreServiceAccessor CreateAccessor(TestServer server, string account)
        {
            // The session configuration and the channel point at the same host and port, so the
            // accessor talks to the server it was configured for.
            var configuration = new ServiceSessionConfiguration(TestServer.Host, (uint)server.Port);
            var holder = ServiceChannelCreator.CreateTcpChannel<IProjectExploreService>(
                TestServer.Host, (uint)server.Port, "ProjectExplore", new AccountInfo(account), new ProductVersions());
            return new ProjectExploreServiceAccessor(configuration, holder.Channel);
        }

        [Fact]
        public void ProjectsRolesAndTheLoginUsersRights()
        {
            using (var server = new TestServer())
            {
                Guid p1 = Guid.NewGuid();
                server.Data.AddProject("P1", p1, "carol", "plant one");
                // P2 gets no members, so alice's project list holds only P1, which lets Single
                // succeed.
                server.Data.AddProject("P2", Guid.NewGuid());
                server.Data.AddUser("alice", "Engineer");
                server.Data.AddUser("bob", "Viewer");
                server.Data.AddFunction(1, "Class", "Write");
                server.Data.AddFunction(2, "Class", "Delete");
                // The trailing 1 names function 1, Class Write; no role is given function 2, which
                // the rights asserts below rely on.
                server.Data.AddRole("Engineer", "writes", true, 1);
                server.Data.AddRole("Viewer", "reads", false);
                server.Data.AddMember(p1, "alice", "Engineer");
                server.Data.AddMember(p1, "bob", "Viewer");

                IProjectExploreServiceAccessor accessor = CreateAccessor(server, "alice");

                IProjectDefinition project = accessor.GetProjectList().Projects.Single();
                Assert.Equal("P1", project.Name);
                Assert.Equal(new ProjectId(p1), project.ProjectId);
                Assert.Equal("carol", project.CreateUser.Account);
                Assert.Equal("plant one", project.Description);
                // The repository URI is built from the loopback host, the server port and the
                // project GUID in D format, followed by /repository.
                Assert.Equal(new Uri("net.tcp://127.0.0.1:" + server.Port + "/" + p1.ToString("D") + "/repository"), project.RepositoryUri);

                IRoleInfoList roles = accessor.GetRoleInfoList(new ProjectId(p1));
                IRoleInfo engineer = roles.Roles.Single(r => r.Name == "Engineer");
                // bob holds Viewer, so only alice is listed under Engineer.
                Assert.Equal(new[] { "alice" }, roles.LookupUserList(engineer).Select(u => u.Name));

                ILoginUserInfo login = accessor.GetLoginUserInfo(new ProjectId(p1));
                Assert.Equal("alice", login.Name);
                Assert.True(login.FuncAccessRight.HasFunctionAccessRight(new AccessControlFunctionId(1)));
                Assert.False(login.FuncAccessRight.HasFunctionAccessRight(new AccessControlFunctionId(2)));

                // A user the server does not know, and a project it does not hold, are refused.
                Assert.Throws<LoginUserDeletedException>(() => CreateAccessor(server, "mallory").GetProjectList());
                var missing = Assert.Throws<ServiceException>(() => accessor.GetRoleInfoList(new ProjectId(Guid.NewGuid())));
                // The unknown project is reported through the error code, not a dedicated
                // exception type.
                Assert.Equal(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, missing.ErrorCode);
            }
        }

        [Fact]
        public void ProjectDefinitionSavedAndLoadedFromTheXmlCache()
        {
            // A GUID-based name under the temp folder keeps runs from colliding; Path.Combine
            // creates nothing, so the file first appears at Save.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            // A fixed UTC time makes the UpdatedDate comparison exact after the XML round trip.
            var created = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var project = new ProjectDefinition(new ProjectId(Guid.NewGuid()), "P1", "plant", false, new ProjectSerialNumber(7),
                new AccountInfo("alice"), created, created.AddDays(1), new Uri("net.tcp://127.0.0.1:1/x/repository"));
            try
            {
                ProjectDefinitionCacheXmlFile.Save(file, project);
                IProjectDefinitionCache loaded = ProjectDefinitionCacheXmlFile.Load(file);

                Assert.Equal(project.ProjectId, loaded.ProjectId);
                Assert.Equal("P1", loaded.Name);
                Assert.Equal(new ProjectSerialNumber(7), loaded.SerialNumber);
                // The cache keeps the repository location as the URI's absolute string rather than
                // as a Uri.
                Assert.Equal(project.RepositoryUri.AbsoluteUri, loaded.RepositoryPath);
                Assert.Equal(created.AddDays(1), loaded.UpdatedDate);
                // A freshly saved file carries the current format version.
                Assert.Equal(ProjectDefinitionCacheXmlFile.CurrentVersion, loaded.FileFormatVersion);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
