/*
 * Gives the tests opened service channels, and accessors built on them, for a project on a
 * TestServer. Each helper makes its own ServiceSessionConfiguration from TestServer.Host and the
 * server's port. Each accessor gets a channel of its own, opened before the accessor receives it.
 */
using System;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// The mastered and file sync accessors as ServiceAccessorManager builds them for a session
    /// without a working folder: a channel as ServerSession.Connect opens it, then the accessor's
    /// internal constructor.
    /// </summary>
    internal static class MasteredAccessors
    {
        /// <summary>The upload and download batch sizes ServiceAccessorManager gives the file sync accessor.</summary>
        private const int FilesAtOnce = 5;

        internal static IProjectDefinition Project(Guid id)
        {
            // The name P1 matches what the tests pass to AddProject, and both times are set to the
            // current UTC time.
            return new ProjectDefinition(new ProjectId(id), "P1", "", false, null, null, DateTime.UtcNow, DateTime.UtcNow);
        }

        internal static IMasteredServiceAccessor Mastered(TestServer server, Guid projectId)
        {
            var config = new ServiceSessionConfiguration(TestServer.Host, (uint)server.Port);
            // The mastered accessor is always opened as user1; only the file sync helpers take a
            // user.
            return new MasteredServiceAccessor(Channel<IMasteredService>(config, ServerDefinition.Services.Mastered, "user1"), config, Project(projectId));
        }

        internal static IFileSyncServiceAccessor FileSync(TestServer server, Guid projectId, string user = "user1")
        {
            var config = new ServiceSessionConfiguration(TestServer.Host, (uint)server.Port);
            // FilesAtOnce fills both batch-size arguments, and the accessor gets the channel
            // opened for the given user.
            return new FileSyncServiceAccessor(FileSyncChannel(server, user), config, Project(projectId), null, null, FilesAtOnce, FilesAtOnce);
        }

        internal static IFileSyncService FileSyncChannel(TestServer server, string user = "user1")
        {
            return Channel<IFileSyncService>(new ServiceSessionConfiguration(TestServer.Host, (uint)server.Port), ServerDefinition.Services.FileSync, user);
        }

        private static T Channel<T>(ServiceSessionConfiguration config, ServerDefinition.Services service, string user)
        {
            // The service is named by its enum value as a string, and the user is wrapped in an
            // AccountInfo.
            var holder = ServiceChannelCreator.CreateTcpChannel<T>(config.HostNameOrAddress, config.PortNumber, service.ToString(), new AccountInfo(user), new ProductVersions());
            ((ICommunicationObject)holder.Channel).Open();
            return holder.Channel;
        }
    }
}
