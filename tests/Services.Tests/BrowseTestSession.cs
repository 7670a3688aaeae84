using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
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
        /// <summary>
        /// Kept so that Dispose can close the channel that the accessor's calls go through.
        /// </summary>
        private readonly ChannelFactoryHolder<IBrowseService> holder;

        /// <summary>
        /// The project and its browse content are written on the server before the channel and
        /// accessor exist. The same user names the channel's caller and the project's creator.
        /// </summary>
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
            // The accessor receives this locator with the publisher in it, and NotifyCommit raises
            // its notifications on the same publisher.
            locator.Register<ICommitEventPublisher>(this.Publisher);
            this.Urps = new UrpHelper(new ChronusPathHolder(project, workingFolder));
            // The accessor is given the counting proxy, not the channel, so each call it makes
            // passes through CallCounter.Invoke and is counted before it reaches the server.
            this.Calls = new CallCounter<IBrowseService>(this.holder.Channel);
            this.Accessor = new BrowseServiceAccessor(this.Calls.Proxy,
                new ServiceSessionConfiguration(TestServer.Host, (uint)this.Server.Port), project, workingFolder,
                this.Urps, locator);
        }

        public TestServer Server { get; private set; }

        public Guid ProjectGuid { get; private set; }

        public IBrowseServiceAccessor Accessor { get; private set; }

        public CommitEventPublisher Publisher { get; private set; }

        public IUrpHelper Urps { get; private set; }

        /// <summary>The calls the accessor made on the Browse channel.</summary>
        public CallCounter<IBrowseService> Calls { get; private set; }

        /// <summary>Tells the accessor of a commit of ours that added the given files.</summary>
        public void NotifyCommit(long changeSetId, params Urp[] addedFiles)
        {
            // The commit items are organized afresh on each call. With no files, the notification
            // carries a commit that added nothing.
            this.Publisher.NotifyCommitCompleted(new ChangeSetId(changeSetId), Organize(addedFiles));
        }

        /// <summary>The commit items of a commit that added the given files, as the commit organizes them.</summary>
        public static IOrganizedCommitItemSet Organize(params Urp[] addedFiles)
        {
            // Each Urp is wrapped as an Rpr. The organizer gets ChangeSetId 1 whatever changeSetId
            // NotifyCommit was given.
            return new CommitItemOrganizer(new AddedFiles(addedFiles.Select(u => new Rpr(u))), new ChangeSetId(1)).Organize();
        }

        /// <summary>Commits a new folder into the project's repository; returns its revision.</summary>
        public long CommitFolder(string relativePath)
        {
            // Backslashes become URL slashes, so "a\b" is appended as "/a/b" to the repository's
            // URI.
            string url = new Uri(this.Server.Data.RepositoryPath(this.ProjectGuid)).AbsoluteUri + "/" + relativePath.Replace('\\', '/');
            // With --parents, missing parent folders are created in the same commit. Only standard
            // output is redirected.
            var info = new ProcessStartInfo("svn", "mkdir --parents -m test \"" + url + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to its end before waiting, so a full pipe cannot keep svn from
                // exiting.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The revision is taken from svn's "Committed revision N" line. If that line is
                // missing, the group is empty and long.Parse throws a FormatException.
                return long.Parse(Regex.Match(output, @"Committed revision (\d+)").Groups[1].Value);
            }
        }

        public void Dispose()
        {
            this.holder.CloseWtihoutException();
            this.Server.Dispose();
        }
    }

    /// <summary>Passes each call on to the channel and counts it by operation name.</summary>
    internal sealed class CallCounter<T> : RealProxy where T : class
    {
        private readonly T target;
        /// <summary>
        /// Counts are kept by method name, so overloads share one count. Each read and write takes
        /// the dictionary's lock.
        /// </summary>
        private readonly Dictionary<string, int> counts = new Dictionary<string, int>();

        public CallCounter(T target)
            : base(typeof(T))
        {
            this.target = target;
            // Calls on this transparent proxy arrive at Invoke as messages.
            this.Proxy = (T)this.GetTransparentProxy();
        }

        public T Proxy { get; private set; }

        public int this[string operation]
        {
            // An operation never called gives 0.
            get { lock (this.counts) { int n; return this.counts.TryGetValue(operation, out n) ? n : 0; } }
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            lock (this.counts)
            {
                // The indexer takes the same lock again, which the lock statement allows on the
                // same thread.
                this.counts[call.MethodName] = this[call.MethodName] + 1;
            }
            // The same args array is passed to the target and returned, so values the target
            // writes to ref or out parameters reach the caller.
            object[] args = call.Args;
            try
            {
                object value = ((MethodInfo)call.MethodBase).Invoke(this.target, args);
                return new ReturnMessage(value, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                // The reflection wrapper is removed, so the caller sees the exception the channel
                // itself threw.
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }

    /// <summary>
    /// A commit item provider in which only AddingFiles has entries. Every other category is a new
    /// empty array on each read.
    /// </summary>
    internal sealed class AddedFiles : ICommitItemProvider
    {
        public AddedFiles(IEnumerable<Rpr> files)
        {
            // Copied once, so the caller's sequence is enumerated only here.
            this.AddingFiles = files.ToList();
        }

        public IEnumerable<Rpr> PropertiesModifiedDirectories { get { return new Rpr[0]; } }

        public IEnumerable<Rpr> DeletingDirectories { get { return new Rpr[0]; } }

        public IEnumerable<Rpr> AddingDirectories { get { return new Rpr[0]; } }

        public IEnumerable<Rpr> DeletingFiles { get { return new Rpr[0]; } }

        public IEnumerable<EditedEntryInfo> EditedFiles { get { return new EditedEntryInfo[0]; } }

        public IEnumerable<Rpr> AddingFiles { get; private set; }

        public IEnumerable<Rpr> UnhandledEntries { get { return new Rpr[0]; } }

        public IEnumerable<Rpr> UnchangedEntries { get { return new Rpr[0]; } }

        /// <summary>
        /// The user-specified entries are the same added files.
        /// </summary>
        public IEnumerable<Rpr> UserSpecifiedEntries { get { return this.AddingFiles; } }
    }
}
