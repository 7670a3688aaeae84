/*
 * Sets up a TestServer holding one project, P1, and builds revision-service accessors on it for
 * named users. Connect opens a revision channel per user, takes its session id, opens an operation
 * channel and wraps the revision channel in SvnClientWrapperWithRetry. The site owns those
 * wrappers and disposes them before the server. Open builds a SynchronizedRevisionServiceAccessor
 * on a per-user working folder and cache under the server's data folder and initializes it.
 * OpenSystem builds a VP or RS project manager on the same kind of connection instead. Client adds
 * helpers that make Urps and write files in a working copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// The server stand-in with one project, and revision accessors on it built as
    /// ServiceAccessorManager builds them (svn through the Revision channel's tunnel).
    /// </summary>
    internal sealed class RevisionSite : IDisposable
    {
        /// <summary>
        /// Connect adds each SvnClientWrapperWithRetry here, and Dispose releases them before the
        /// server.
        /// </summary>
        private readonly List<IDisposable> owned = new List<IDisposable>();

        static RevisionSite()
        {
            // Mono finds SQLite's native library (e_sqlite3) as Debian's libsqlite3 by this map
            // beside the managed assembly; it must be there before the assembly loads.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "System.Data.SQLite.dll.config");
            // The map is written only when absent; an existing file is left as it is.
            if (!File.Exists(config))
            {
                File.WriteAllText(config, "<configuration><dllmap dll=\"e_sqlite3\" target=\"libsqlite3.so.0\" /></configuration>");
            }
            // Being in the static constructor, this runs once per AppDomain, before the first site
            // is built.
            RevisionCommunicationEventHandler.Setup();
        }

        public RevisionSite()
        {
            this.Server = new TestServer();
            // Each site registers its project under a fresh GUID, which also forms the repository
            // URI below.
            this.ProjectGuid = Guid.NewGuid();
            this.Server.Data.AddProject("P1", this.ProjectGuid);
            // Working folders and caches of all users are placed under a clients folder of the
            // server's data folder.
            this.Folder = Path.Combine(this.Server.DataFolder, "clients");
            // The URI is built from the host, the port, the project GUID in D format and
            // /repository.
            this.RepositoryUri = new Uri(string.Format("net.tcp://{0}:{1}/{2}/repository", TestServer.Host, this.Server.Port, this.ProjectGuid.ToString("D")));
        }

        public TestServer Server { get; private set; }

        public Guid ProjectGuid { get; private set; }

        public string Folder { get; private set; }

        public Uri RepositoryUri { get; private set; }

        /// <summary>A user's accessor on its own working folder, initialized (the working copy prepared).</summary>
        public Client Open(string user, string workingFolderName = null, Uri repositoryUri = null)
        {
            var c = this.Connect(user, repositoryUri);
            // workingFolderName defaults to the user name; an absolute path given there replaces
            // Folder, because Path.Combine drops the earlier part when a later one is rooted.
            string workingFolder = Path.Combine(this.Folder, workingFolderName ?? user);
            var pathHolder = new ChronusPathHolder(c.Definition, workingFolder);
            var urpHelper = new UrpHelper(pathHolder);
            // The cache folder sits beside the working folder as name-cache, and the inter-process
            // lock creator is keyed on the working copy path.
            var accessor = new SynchronizedRevisionServiceAccessor(
                pathHolder, urpHelper, c.Definition, c.SvnClient,
                new GlobalInterProcessReaderWriterLockCreator(pathHolder.WorkingCopyPath),
                new ServiceSessionConfiguration(TestServer.Host, (uint)this.Server.Port), c.Account, Environment.MachineName,
                Path.Combine(this.Folder, (workingFolderName ?? user) + "-cache"), new CommitEventPublisher(), c.Operation,
                RevisionServiceAccessorType.Chronus, c.SessionId, c.Versions);
            // The accessor is handed out only after Initialize, so a failure there, such as a URI
            // naming another host, is thrown from Open itself.
            accessor.Initialize();
            return new Client(accessor, urpHelper, pathHolder);
        }

        /// <summary>
        /// A user's VP or RS system-project accessor and its Urp creator, the manager built as
        /// ServiceAccessorManager builds it.
        /// </summary>
        public Tuple<IRevisionServiceAccessor, IUrpCreator> OpenSystem(string user, SystemProjectId systemProjectId, bool isVP)
        {
            var c = this.Connect(user, null);
            // The system working copy is user-system, with its cache at user-system-cache, apart
            // from the user's normal working copy; workingFolder is still the user's folder.
            string workingFolder = Path.Combine(this.Folder, user), workingCopy = Path.Combine(this.Folder, user + "-system"), cache = workingCopy + "-cache";
            var session = new ServiceSessionConfiguration(TestServer.Host, (uint)this.Server.Port);
            // isVP picks the manager class; both take the same arguments and expose an accessor
            // and a UrpHelper.
            if (isVP)
            {
                var vp = new VPProjectServiceAccessorManager(c.Definition, workingFolder, systemProjectId, workingCopy, session, c.Account, Environment.MachineName,
                    new CommitEventPublisher(), c.SvnClient, cache, c.Operation, c.SessionId, c.Versions);
                return Tuple.Create<IRevisionServiceAccessor, IUrpCreator>(vp.RevisionServiceAccessor, vp.UrpHelper);
            }
            var rs = new RSProjectServiceAccessorManager(c.Definition, workingFolder, systemProjectId, workingCopy, session, c.Account, Environment.MachineName,
                new CommitEventPublisher(), c.SvnClient, cache, c.Operation, c.SessionId, c.Versions);
            return Tuple.Create<IRevisionServiceAccessor, IUrpCreator>(rs.RevisionServiceAccessor, rs.UrpHelper);
        }

        private Connection Connect(string user, Uri repositoryUri)
        {
            // Each connection gets its own empty ProductVersions set, which is passed to both
            // channels and to the accessor.
            var c = new Connection { Account = new AccountInfo(user), Versions = new ProductVersions() };
            var channel = new RevisionCommunicationServiceChannel(TestServer.Host, (uint)this.Server.Port, c.Account, c.Versions);
            // Not disposed: closing a duplex channel waits out its close timeouts under Mono; the
            // server's end closes the session.
            channel.Open();
            // The session id is read only after Open, from the opened channel.
            c.SessionId = channel.GetSessionId();
            // The operation service gets a separate channel on the Revision/Operation endpoint.
            c.Operation = ServiceChannelCreator.CreateTcpChannel<IRepositoryOperationService>(TestServer.Host, (uint)this.Server.Port, "Revision/Operation", c.Account, c.Versions).Channel;
            c.SvnClient = new SvnClientWrapperWithRetry(c.Account, channel, new SvnClientWrapperConfiguration(1000, 500, 1000, 1000));
            // Only the wrapper is tracked for disposal; neither channel is.
            this.owned.Add(c.SvnClient);
            // Only the definition takes the override URI; the channels stay bound to the site's
            // host and port.
            c.Definition = new ProjectDefinition(new ProjectId(this.ProjectGuid), "P1", string.Empty, false, new ProjectSerialNumber(1), c.Account, DateTime.Now, DateTime.Now, repositoryUri ?? this.RepositoryUri);
            return c;
        }

        /// <summary>
        /// Wrappers are released first, then the server.
        /// </summary>
        public void Dispose()
        {
            foreach (var x in this.owned)
            {
                x.Dispose();
            }
            this.Server.Dispose();
        }

        /// <summary>
        /// Holds what Connect builds for one user, read by Open and OpenSystem.
        /// </summary>
        private sealed class Connection
        {
            public AccountInfo Account;
            public ProductVersions Versions;
            public SessionId SessionId;
            public IRepositoryOperationService Operation;
            public SvnClientWrapperWithRetry SvnClient;
            public ProjectDefinition Definition;
        }

        internal sealed class Client
        {
            public Client(IRevisionServiceAccessor accessor, UrpHelper urpHelper, ChronusPathHolder pathHolder)
            {
                this.Accessor = accessor;
                this.Urps = urpHelper;
                this.PathHolder = pathHolder;
            }

            public IRevisionServiceAccessor Accessor { get; private set; }

            public UrpHelper Urps { get; private set; }

            public ChronusPathHolder PathHolder { get; private set; }

            /// <summary>
            /// Goes through UrpHelper's IUrpCreator interface; an empty path names the working copy
            /// root, as the tests use it.
            /// </summary>
            public Urp Urp(string relativePath)
            {
                return ((IUrpCreator)this.Urps).CreateUrp(relativePath);
            }

            /// <summary>Writes a file of the working copy and gives its Urp.</summary>
            public Urp Write(string relativePath, string text)
            {
                var urp = this.Urp(relativePath);
                // Parent folders are created first, so a path such as d\b.txt works before d
                // exists.
                Directory.CreateDirectory(Path.GetDirectoryName(urp.FullPath));
                // The file is only written, not registered or committed.
                File.WriteAllText(urp.FullPath, text);
                return urp;
            }
        }
    }
}
