using System;
using System.Diagnostics;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// The server stand-in with one project whose browse content the test gives, and the browse
    /// accessor over the Browse channel, built as ServiceAccessorManager builds it.
    /// </summary>
    internal sealed class BrowseTestSession : IDisposable
    {
        private readonly ChannelFactoryHolder<IBrowseService> holder;

        public BrowseTestSession(BrowseData content, string user = "user1")
        {
            this.Server = new TestServer();
            this.ProjectGuid = Guid.NewGuid();
            this.Server.Data.AddProject("P1", this.ProjectGuid);
            this.Server.Data.WriteBrowse(this.ProjectGuid, content);

            this.holder = ServiceChannelCreator.CreateTcpChannel<IBrowseService>(
                TestServer.Host, (uint)this.Server.Port, "Browse", new AccountInfo(user), new ProductVersions());
            var project = new ProjectDefinition(new ProjectId(this.ProjectGuid), "P1", string.Empty, false,
                new ProjectSerialNumber(1), new AccountInfo(user), DateTime.Now, DateTime.Now,
                new Uri(this.Server.Data.RepositoryPath(this.ProjectGuid)));
            string workingFolder = Path.Combine(this.Server.DataFolder, "wc");
            var locator = new FunctionLocator();
            this.Publisher = new CommitEventPublisher();
            locator.Register<ICommitEventPublisher>(this.Publisher);
            this.Accessor = new BrowseServiceAccessor(this.holder.Channel,
                new ServiceSessionConfiguration(TestServer.Host, (uint)this.Server.Port), project, workingFolder,
                new UrpHelper(new ChronusPathHolder(project, workingFolder)), locator);
        }

        public TestServer Server { get; private set; }

        public Guid ProjectGuid { get; private set; }

        public IBrowseServiceAccessor Accessor { get; private set; }

        public CommitEventPublisher Publisher { get; private set; }

        /// <summary>Commits a new folder into the project's repository; returns its revision.</summary>
        public long CommitFolder(string relativePath)
        {
            string url = new Uri(this.Server.Data.RepositoryPath(this.ProjectGuid)).AbsoluteUri + "/" + relativePath.Replace('\\', '/');
            var info = new ProcessStartInfo("svn", "mkdir --parents -m test \"" + url + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return long.Parse(output.Trim().Split(' ', '.')[2]);
            }
        }

        public void Dispose()
        {
            this.holder.CloseWtihoutException();
            this.Server.Dispose();
        }
    }
}
