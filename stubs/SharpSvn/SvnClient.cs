// Replacement for SharpSvn's SvnClient (see SharpSvn.csproj): each operation runs Debian's svn
// command-line client (XML output for info, status, log, list, properties and diff summaries) and
// raises the events SharpSvn raises from what svn reports. Errors ("svn: E155004: ...") become
// SvnException.Create(code, message, rootCause). Repositories of the tunnel's scheme are reached
// through SvnTunnel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SharpSvn
{
    public class SvnClientAuthentication
    {
        public string UserName { get; private set; }

        public string Password { get; private set; }

        /// <summary>Credentials for the svn server's own authentication (a tunnel's server knows its user from the tunnel).</summary>
        public void ForceCredentials(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }
    }

    public class SvnClient : IDisposable
    {
        private static readonly Regex ErrorLine = new Regex(@"^svn: (warning: )?([EW])(\d{6}): (.*)$", RegexOptions.Compiled);
        private static readonly Regex NotifyLine = new Regex(@"^([ADUCGER ])([ADUCGE ])([B ])([C ]) (.+)$", RegexOptions.Compiled);
        private static readonly Regex CommittedLine = new Regex(@"^Committed revision (\d+)\.", RegexOptions.Compiled | RegexOptions.Multiline);
        private static readonly Regex CommitLine = new Regex(@"^(Adding|Sending|Deleting|Replacing)( \(bin\))? +(.+)$", RegexOptions.Compiled);
        private static readonly Regex QuotedPath = new Regex(@"^(Reverted|Resolved conflicted state of) '(.*)'$", RegexOptions.Compiled);

        public SvnClient()
        {
            this.Authentication = new SvnClientAuthentication();
        }

        public SvnClientAuthentication Authentication { get; private set; }

        public void Dispose()
        {
        }

        #region working copy

        public bool Add(string path, SvnAddArgs args)
        {
            args = args ?? new SvnAddArgs();
            var a = new List<string> { "add", "--depth", Depth(args.Depth) };
            if (args.Force) { a.Add("--force"); }
            if (args.AddParents) { a.Add("--parents"); }
            if (args.NoIgnore) { a.Add("--no-ignore"); }
            a.Add(path);
            return this.Run(args, null, a) != null;
        }

        public bool Delete(string path, SvnDeleteArgs args)
        {
            args = args ?? new SvnDeleteArgs();
            var a = new List<string> { "delete" };
            if (args.Force) { a.Add("--force"); }
            if (args.KeepLocal) { a.Add("--keep-local"); }
            a.Add(path);
            return this.Run(args, null, a) != null;
        }

        public bool Revert(ICollection<string> paths, SvnRevertArgs args)
        {
            args = args ?? new SvnRevertArgs();
            var a = new List<string> { "revert", "--depth", Depth(args.Depth) };
            a.AddRange(paths);
            string output = this.Run(args, null, a);
            if (output == null) { return false; }
            this.NotifyQuoted(args, output);
            return true;
        }

        public bool Resolve(string path, SvnAccept choice, SvnResolveArgs args)
        {
            args = args ?? new SvnResolveArgs();
            string output = this.Run(args, null, new List<string> { "resolve", "--accept", Accept(choice), "--depth", Depth(args.Depth), path });
            if (output == null) { return false; }
            this.NotifyQuoted(args, output);
            return true;
        }

        public bool Resolve(string path, SvnAccept choice)
        {
            return this.Resolve(path, choice, new SvnResolveArgs());
        }

        public bool CleanUp(string path)
        {
            return this.CleanUp(path, new SvnCleanUpArgs());
        }

        public bool CleanUp(string path, SvnCleanUpArgs args)
        {
            args = args ?? new SvnCleanUpArgs();
            // Only VacuumPristines reaches svn here. BreakLocks, ClearDavCache and FixTimestamps
            // are ignored, whereas SharpSvn applies them.
            var a = new List<string> { "cleanup" };
            if (args.VacuumPristines) { a.Add("--vacuum-pristines"); }
            a.Add(path);
            return this.Run(args, null, a) != null;
        }

        public bool Relocate(string path, Uri from, Uri to)
        {
            return this.Run(new SvnRelocateArgs(), null, new List<string> { "relocate", SvnTunnel.ToSvnUrl(from), SvnTunnel.ToSvnUrl(to), path }) != null;
        }

        public bool SetProperty(string target, string propertyName, string value, SvnSetPropertyArgs args)
        {
            args = args ?? new SvnSetPropertyArgs();
            return this.Run(args, null, new List<string> { "propset", propertyName, value ?? string.Empty, "--depth", Depth(args.Depth), target }) != null;
        }

        public bool DeleteProperty(string target, string propertyName, SvnSetPropertyArgs args)
        {
            args = args ?? new SvnSetPropertyArgs();
            return this.Run(args, null, new List<string> { "propdel", propertyName, "--depth", Depth(args.Depth), target }) != null;
        }

        /// <summary>The property's value on a working-copy node; null when it is not set.</summary>
        public bool GetProperty(string target, string propertyName, out string value)
        {
            value = null;
            SvnTargetPropertyCollection values;
            if (!this.GetProperty(new SvnPathTarget(target), propertyName, new SvnGetPropertyArgs(), out values))
            {
                return false;
            }
            if (values.Count > 0)
            {
                value = values[0].StringValue;
            }
            return true;
        }

        public bool GetProperty(SvnTarget target, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection properties)
        {
            args = args ?? new SvnGetPropertyArgs();
            properties = new SvnTargetPropertyCollection();
            var a = new List<string> { "propget", "--xml", "--depth", Depth(args.Depth) };
            AddRevision(a, args.Revision);
            a.Add(propertyName);
            a.Add(target.ToArgument());
            string output = this.Run(args, TunnelPath(target), a, true);
            if (output == null) { return false; }
            foreach (var t in XDocument.Parse(output).Descendants("target"))
            {
                foreach (var p in t.Elements("property"))
                {
                    properties.Add(new SvnPropertyValue((string)p.Attribute("name"), p.Value, MakeTarget((string)t.Attribute("path"))));
                }
            }
            return true;
        }

        public bool GetProperty(Uri target, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection properties)
        {
            return this.GetProperty(new SvnUriTarget(target), propertyName, args, out properties);
        }

        public bool PropertyList(string target, EventHandler<SvnPropertyListEventArgs> listHandler)
        {
            return this.PropertyList(new SvnPathTarget(target), new SvnPropertyListArgs(), listHandler);
        }

        public bool PropertyList(SvnTarget target, SvnPropertyListArgs args, EventHandler<SvnPropertyListEventArgs> listHandler)
        {
            args = args ?? new SvnPropertyListArgs();
            var a = new List<string> { "proplist", "--xml", "-v", "--depth", Depth(args.Depth) };
            AddRevision(a, args.Revision);
            a.Add(target.ToArgument());
            string output = this.Run(args, TunnelPath(target), a);
            if (output == null) { return false; }
            foreach (var t in XDocument.Parse(output).Descendants("target"))
            {
                var props = new SvnPropertyCollection();
                foreach (var p in t.Elements("property"))
                {
                    props.Add(new SvnPropertyValue((string)p.Attribute("name"), p.Value));
                }
                string path = (string)t.Attribute("path");
                var e = new SvnPropertyListEventArgs(path, MakeTarget(path), props);
                listHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        #endregion

        #region revision properties

        public bool SetRevisionProperty(Uri target, SvnRevision revision, string propertyName, string value)
        {
            var a = new List<string> { "propset", "--revprop", "-r", revision.ToString(), propertyName, value ?? string.Empty, SvnTunnel.ToSvnUrl(target) };
            return this.Run(new SvnRevisionPropertyArgs(), target.AbsolutePath, a) != null;
        }

        public bool GetRevisionProperty(Uri target, SvnRevision revision, string propertyName, out string value)
        {
            value = null;
            var a = new List<string> { "propget", "--xml", "--revprop", "-r", revision.ToString(), propertyName, SvnTunnel.ToSvnUrl(target) };
            string output = this.Run(new SvnRevisionPropertyArgs(), target.AbsolutePath, a, true);
            if (output == null) { return false; }
            var property = output.Trim().Length == 0 ? null : XDocument.Parse(output).Descendants("property").FirstOrDefault();
            value = property == null ? null : property.Value;
            return true;
        }

        public bool DeleteRevisionProperty(Uri target, SvnRevision revision, string propertyName)
        {
            var a = new List<string> { "propdel", "--revprop", "-r", revision.ToString(), propertyName, SvnTunnel.ToSvnUrl(target) };
            return this.Run(new SvnRevisionPropertyArgs(), target.AbsolutePath, a) != null;
        }

        #endregion

        #region information

        public bool Info(SvnTarget target, SvnInfoArgs args, EventHandler<SvnInfoEventArgs> infoHandler)
        {
            args = args ?? new SvnInfoArgs();
            var a = new List<string> { "info", "--xml", "--depth", Depth(args.Depth) };
            AddRevision(a, args.Revision);
            a.Add(target.ToArgument());
            string output = this.Run(args, TunnelPath(target), a);
            if (output == null) { return false; }
            foreach (var entry in XDocument.Parse(output).Descendants("entry"))
            {
                var e = ParseInfo(entry);
                infoHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        public bool Info(string target, EventHandler<SvnInfoEventArgs> infoHandler)
        {
            return this.Info(new SvnPathTarget(target), new SvnInfoArgs(), infoHandler);
        }

        public Uri GetRepositoryRoot(string target)
        {
            Uri root = null;
            this.Info(new SvnPathTarget(target), new SvnInfoArgs(), (s, e) => root = e.RepositoryRoot);
            return root;
        }

        public bool TryGetRepositoryId(string path, out Guid id)
        {
            Guid found = Guid.Empty;
            bool ok;
            try
            {
                ok = this.Info(new SvnPathTarget(path), new SvnInfoArgs { ThrowOnError = false }, (s, e) => found = e.RepositoryId);
            }
            catch (SvnException)
            {
                ok = false;
            }
            id = found;
            return ok && found != Guid.Empty;
        }

        public bool Status(string path, SvnStatusArgs args, EventHandler<SvnStatusEventArgs> statusHandler)
        {
            args = args ?? new SvnStatusArgs();
            var a = new List<string> { "status", "--xml", "--depth", Depth(args.Depth) };
            if (args.RetrieveAllEntries) { a.Add("-v"); }
            if (args.RetrieveRemoteStatus) { a.Add("-u"); }
            if (args.RetrieveIgnoredEntries) { a.Add("--no-ignore"); }
            if (args.IgnoreExternals) { a.Add("--ignore-externals"); }
            a.Add(path);
            string output = this.Run(args, args.RetrieveRemoteStatus ? "/" : null, a);
            if (output == null) { return false; }
            foreach (var e in ParseStatus(output))
            {
                statusHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        public bool Status(string path, EventHandler<SvnStatusEventArgs> statusHandler)
        {
            return this.Status(path, new SvnStatusArgs(), statusHandler);
        }

        public bool Log(Uri target, SvnLogArgs args, EventHandler<SvnLogEventArgs> logHandler)
        {
            return this.Log(new SvnUriTarget(target, args == null || args.OperationalRevision == null ? SvnRevision.None : args.OperationalRevision), args, logHandler);
        }

        public bool Log(SvnTarget target, SvnLogArgs args, EventHandler<SvnLogEventArgs> logHandler)
        {
            args = args ?? new SvnLogArgs();
            var a = new List<string> { "log", "--xml", "--with-all-revprops" };
            if (args.Start.RevisionType != SvnRevisionType.None || args.End.RevisionType != SvnRevisionType.None)
            {
                var start = args.Start.RevisionType == SvnRevisionType.None ? SvnRevision.Head : args.Start;
                var end = args.End.RevisionType == SvnRevisionType.None ? SvnRevision.Zero : args.End;
                a.Add("-r");
                a.Add(start + ":" + end);
            }
            if (args.Limit > 0) { a.Add("-l"); a.Add(args.Limit.ToString(CultureInfo.InvariantCulture)); }
            if (args.RetrieveChangedPaths) { a.Add("-v"); }
            if (args.StrictNodeHistory) { a.Add("--stop-on-copy"); }
            if (args.RetrieveMergedRevisions) { a.Add("-g"); }
            a.Add(target.ToArgument());
            string output = this.Run(args, TunnelPath(target), a);
            if (output == null) { return false; }
            foreach (var entry in XDocument.Parse(output).Root.Elements("logentry"))
            {
                var e = ParseLog(entry, args);
                logHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        public bool List(SvnTarget target, SvnListArgs args, EventHandler<SvnListEventArgs> listHandler)
        {
            args = args ?? new SvnListArgs();
            // svn list first: a missing target is its W160013 (svn info's would be W170000).
            var a = new List<string> { "list", "--xml", "--depth", Depth(args.Depth) };
            AddRevision(a, args.Revision);
            a.Add(target.ToArgument());
            string output = this.Run(args, TunnelPath(target), a);
            if (output == null) { return false; }
            var info = new List<SvnInfoEventArgs>();
            if (!this.Info(target, new SvnInfoArgs { Revision = args.Revision, ThrowOnError = args.ThrowOnError }, (s, e) => info.Add(e)) || info.Count == 0)
            {
                return false;
            }
            var self = info[0];
            string basePath = "/" + Uri.UnescapeDataString(self.RepositoryRoot.MakeRelativeUri(self.Uri).OriginalString).TrimStart('/');
            var entries = new List<SvnListEventArgs>
            {
                new SvnListEventArgs
                {
                    BasePath = basePath, BaseUri = self.Uri, RepositoryRoot = self.RepositoryRoot, Uri = self.Uri,
                    Name = self.Uri.Segments.Last().TrimEnd('/'), Path = string.Empty,
                    Entry = new SvnDirEntry { NodeKind = self.NodeKind, Revision = self.LastChangeRevision, Time = self.LastChangeTime, Author = self.LastChangeAuthor },
                },
            };
            foreach (var entry in XDocument.Parse(output).Descendants("entry"))
            {
                string name = (string)entry.Element("name");
                var commit = entry.Element("commit");
                entries.Add(new SvnListEventArgs
                {
                    BasePath = basePath, BaseUri = self.Uri, RepositoryRoot = self.RepositoryRoot,
                    Uri = new Uri(self.Uri.AbsoluteUri.TrimEnd('/') + "/" + string.Join("/", name.Split('/').Select(Uri.EscapeDataString))),
                    Name = name.Split('/').Last(), Path = name,
                    Entry = new SvnDirEntry
                    {
                        NodeKind = Kind((string)entry.Attribute("kind")),
                        FileSize = (long?)entry.Element("size") ?? 0,
                        Revision = commit == null ? -1 : Number(commit.Attribute("revision")),
                        Author = commit == null ? null : (string)commit.Element("author"),
                        Time = commit == null ? DateTime.MinValue : Time((string)commit.Element("date")),
                    },
                });
            }
            foreach (var e in entries)
            {
                listHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        public bool DiffSummary(SvnTarget from, SvnTarget to, EventHandler<SvnDiffSummaryEventArgs> summaryHandler)
        {
            var args = new SvnDiffSummaryArgs();
            var a = new List<string> { "diff", "--summarize", "--xml", "--old=" + from.ToArgument(), "--new=" + to.ToArgument() };
            string output = this.Run(args, TunnelPath(to), a);
            if (output == null) { return false; }
            string toBase = to is SvnUriTarget ? ((SvnUriTarget)to).Uri.AbsoluteUri.TrimEnd('/') : null;
            foreach (var p in XDocument.Parse(output).Descendants("path"))
            {
                Uri uri = SvnTunnel.FromSvnUrl(p.Value);
                string relative = toBase != null && uri.AbsoluteUri.StartsWith(toBase, StringComparison.Ordinal) ? Uri.UnescapeDataString(uri.AbsoluteUri.Substring(toBase.Length).TrimStart('/')) : p.Value;
                // In this stub FromUri is the same new-side URL as ToUri. SharpSvn gives the URL
                // on the old side.
                var e = new SvnDiffSummaryEventArgs
                {
                    Path = relative,
                    ToUri = uri,
                    FromUri = uri,
                    NodeKind = Kind((string)p.Attribute("kind")),
                    DiffKind = DiffKind((string)p.Attribute("item")),
                    PropertiesChanged = (string)p.Attribute("props") == "modified",
                };
                summaryHandler(this, e);
                if (e.Cancel) { break; }
            }
            return true;
        }

        #endregion

        #region repository

        public bool CheckOut(SvnUriTarget url, string path, SvnCheckOutArgs args)
        {
            args = args ?? new SvnCheckOutArgs();
            var a = new List<string> { "checkout", "--depth", Depth(args.Depth) };
            AddRevision(a, args.Revision);
            if (args.IgnoreExternals) { a.Add("--ignore-externals"); }
            if (args.AllowObstructions) { a.Add("--force"); }
            a.Add(url.ToArgument());
            a.Add(path);
            return this.Run(args, url.Uri.AbsolutePath, a) != null;
        }

        public bool Update(ICollection<string> paths, SvnUpdateArgs args)
        {
            args = args ?? new SvnUpdateArgs();
            // Conflicts are always postponed while svn runs. The Conflict handlers are asked only
            // after it exits, and their choice is applied by a separate svn resolve. SharpSvn
            // raises Conflict during the update itself.
            var a = new List<string> { "update", "--accept", "postpone" };
            // KeepDepth: the depth is made the working copy's own (sticky).
            if (args.Depth != SvnDepth.Unknown) { a.Add(args.KeepDepth ? "--set-depth" : "--depth"); a.Add(Depth(args.Depth)); }
            AddRevision(a, args.Revision);
            if (args.IgnoreExternals) { a.Add("--ignore-externals"); }
            if (args.AllowObstructions) { a.Add("--force"); }
            if (args.UpdateParents) { a.Add("--parents"); }
            a.AddRange(paths);
            string output = this.Run(args, "/", a);
            if (output == null) { return false; }
            var conflicted = new List<string>();
            // In this stub Notify is raised only after svn has exited, from the lines it printed,
            // and always with revision -1. SharpSvn raises each notification while the update
            // runs.
            foreach (string line in Lines(output))
            {
                var m = NotifyLine.Match(line);
                if (!m.Success || line.StartsWith("Updat", StringComparison.Ordinal))
                {
                    continue;
                }
                string path = Path.GetFullPath(m.Groups[5].Value);
                char text = m.Groups[1].Value[0];
                bool conflict = text == 'C' || m.Groups[2].Value[0] == 'C' || m.Groups[4].Value[0] == 'C';
                var action = text == 'A' ? SvnNotifyAction.UpdateAdd : text == 'D' ? SvnNotifyAction.UpdateDelete : SvnNotifyAction.UpdateUpdate;
                args.RaiseNotify(new SvnNotifyEventArgs(path, action, File.Exists(path) ? SvnNodeKind.File : Directory.Exists(path) ? SvnNodeKind.Directory : SvnNodeKind.None, conflict ? SvnNotifyState.Conflicted : text == 'G' ? SvnNotifyState.Merged : SvnNotifyState.Changed, -1) { CommandType = SvnCommandType.Update });
                if (conflict)
                {
                    conflicted.Add(path);
                }
            }
            if (args.HasConflictHandler)
            {
                foreach (string path in conflicted)
                {
                    this.RaiseConflict(args, path);
                }
            }
            return true;
        }

        public bool Update(string path, SvnUpdateArgs args)
        {
            return this.Update(new[] { path }, args);
        }

        public bool Commit(ICollection<string> paths, SvnCommitArgs args, out SvnCommitResult result)
        {
            args = args ?? new SvnCommitArgs();
            result = null;

            // The items svn is about to send: the changed nodes under the paths.
            var items = new List<SvnCommitItem>();
            var statusArgs = new SvnStatusArgs { Depth = args.Depth, ThrowOnError = args.ThrowOnError };
            foreach (string path in paths)
            {
                if (!this.Status(path, statusArgs, (s, e) =>
                {
                    var type = CommitType(e);
                    if (type != SvnCommitTypes.None && !items.Any(x => x.FullPath == e.FullPath))
                    {
                        items.Add(new SvnCommitItem(e.FullPath, e.Uri, e.NodeKind, type, e.Revision));
                    }
                }))
                {
                    return false;
                }
            }
            if (items.Count == 0)
            {
                return true;
            }

            // Their URLs (an added node's too) from the working copy.
            var uris = new Dictionary<string, Uri>();
            var infoArguments = new List<string> { "info", "--xml", "--depth", "empty" };
            infoArguments.AddRange(items.Select(x => x.FullPath));
            if (infoArguments.Count > 4)
            {
                string info = this.Run(new SvnInfoArgs { ThrowOnError = args.ThrowOnError }, null, infoArguments);
                if (info == null) { return false; }
                foreach (var entry in XDocument.Parse(info).Descendants("entry"))
                {
                    var e = ParseInfo(entry);
                    uris[e.FullPath] = e.Uri;
                }
            }
            items = items.Select(x => new SvnCommitItem(x.FullPath, uris.ContainsKey(x.FullPath) ? uris[x.FullPath] : x.Uri, x.NodeKind, x.CommitType, x.Revision)).ToList();
            if (args.RaiseCommitting(new SvnCommittingEventArgs(items)))
            {
                return this.Canceled(args);
            }
            if (args.RaiseCancel())
            {
                return this.Canceled(args);
            }

            // KeepChangeLists is ignored here, unlike in SharpSvn.
            var a = new List<string> { "commit", "-m", args.LogMessage ?? string.Empty, "--depth", Depth(args.Depth) };
            if (args.KeepLocks) { a.Add("--no-unlock"); }
            foreach (var property in args.LogProperties)
            {
                a.Add("--with-revprop");
                a.Add(property.Key + "=" + property.StringValue);
            }
            a.AddRange(paths);
            string output = this.Run(args, "/", a);
            if (output == null) { return false; }
            // What svn reported sending: each item, then the file data of the added and changed files.
            var sent = new List<string>();
            foreach (string line in Lines(output))
            {
                var c = CommitLine.Match(line);
                if (!c.Success)
                {
                    continue;
                }
                string path = Path.GetFullPath(c.Groups[3].Value);
                var action = c.Groups[1].Value == "Adding" ? SvnNotifyAction.CommitAdded : c.Groups[1].Value == "Deleting" ? SvnNotifyAction.CommitDeleted : c.Groups[1].Value == "Replacing" ? SvnNotifyAction.CommitReplaced : SvnNotifyAction.CommitModified;
                var kind = File.Exists(path) ? SvnNodeKind.File : Directory.Exists(path) ? SvnNodeKind.Directory : SvnNodeKind.None;
                args.RaiseNotify(new SvnNotifyEventArgs(path, action, kind, SvnNotifyState.None, -1) { CommandType = SvnCommandType.Commit });
                if (kind == SvnNodeKind.File && action != SvnNotifyAction.CommitDeleted)
                {
                    sent.Add(path);
                }
            }
            foreach (string path in sent)
            {
                args.RaiseNotify(new SvnNotifyEventArgs(path, SvnNotifyAction.CommitSendData, SvnNodeKind.File, SvnNotifyState.None, -1) { CommandType = SvnCommandType.Commit });
            }
            var m = CommittedLine.Match(output);
            if (!m.Success)
            {
                return true;
            }
            long revision = long.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            string author = null;
            DateTime time = DateTime.MinValue;
            Uri uri = items.Select(x => x.Uri).FirstOrDefault(x => x != null);
            if (uri != null)
            {
                this.Log(new SvnUriTarget(uri, revision), new SvnLogArgs { Start = revision, End = revision }, (s, e) =>
                {
                    author = e.Author;
                    time = e.Time;
                });
            }
            result = new SvnCommitResult(revision, time, author);
            args.RaiseCommitted(new SvnCommittedEventArgs(result));
            return true;
        }

        public bool Commit(ICollection<string> paths, SvnCommitArgs args)
        {
            SvnCommitResult result;
            return this.Commit(paths, args, out result);
        }

        public bool RemoteDelete(ICollection<Uri> uris, SvnDeleteArgs args)
        {
            args = args ?? new SvnDeleteArgs();
            var a = new List<string> { "delete", "-m", args.LogMessage ?? string.Empty };
            foreach (var property in args.LogProperties)
            {
                a.Add("--with-revprop");
                a.Add(property.Key + "=" + property.StringValue);
            }
            a.AddRange(uris.Select(SvnTunnel.ToSvnUrl));
            return this.Run(args, uris.Select(x => x.AbsolutePath).FirstOrDefault(), a) != null;
        }

        #endregion

        #region running svn

        /// <summary>
        /// Runs svn with the arguments; its standard output, or null when it failed and the
        /// arguments ask for no exception. tunnelPath: the repository path the command may
        /// reach through the tunnel (null: the command stays in the working copy).
        /// </summary>
        internal string Run(SvnClientArgs args, string tunnelPath, IList<string> arguments)
        {
            return this.Run(args, tunnelPath, arguments, false);
        }

        /// <summary>propertyMayBeMissing: a property svn does not find (W200017) is no error: the output lists the others.</summary>
        internal string Run(SvnClientArgs args, string tunnelPath, IList<string> arguments, bool propertyMayBeMissing)
        {
            if (args.RaiseCancel())
            {
                this.Canceled(args);
                return null;
            }
            var all = new List<string> { "--non-interactive", "--no-auth-cache" };
            SvnTunnelRelay relay = null;
            var handler = SvnTunnel.Handler;
            if (handler != null)
            {
                relay = new SvnTunnelRelay(handler, tunnelPath);
                all.Add("--config-option");
                all.Add(relay.ConfigOption);
            }
            all.AddRange(arguments);
            try
            {
                string output;
                string error;
                int exitCode = Execute("svn", all, relay, () => args.RaiseCancel(), out output, out error);
                if (exitCode == 0)
                {
                    return output;
                }
                if (propertyMayBeMissing && Lines(error).Where(x => x.Length > 0).All(x => x.StartsWith("svn: warning: W200017:", StringComparison.Ordinal) || x.StartsWith("svn: E200017:", StringComparison.Ordinal) || x.StartsWith("svn: E200000:", StringComparison.Ordinal)))
                {
                    return output;
                }
                var exception = ParseError(error);
                args.RaiseSvnError(exception);
                if (exception is SvnOperationCanceledException && !args.ThrowOnCancel)
                {
                    return null;
                }
                if (!args.ThrowOnError)
                {
                    return null;
                }
                throw exception;
            }
            finally
            {
                if (relay != null)
                {
                    relay.Dispose();
                }
            }
        }

        internal static int Execute(string program, IEnumerable<string> arguments, SvnTunnelRelay relay, Func<bool> isCanceled, out string output, out string error)
        {
            var info = new ProcessStartInfo(program, string.Join(" ", arguments.Select(Quote)))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
                StandardErrorEncoding = Encoding.UTF8,
                CreateNoWindow = true,
            };
            info.EnvironmentVariables["LC_ALL"] = "C.UTF-8";
            using (var process = Process.Start(info))
            {
                Task<string> stdout = process.StandardOutput.ReadToEndAsync();
                Task<string> stderr = process.StandardError.ReadToEndAsync();
                try
                {
                    if (relay != null)
                    {
                        relay.Pump(process, isCanceled);
                    }
                }
                finally
                {
                    process.WaitForExit();
                }
                output = stdout.Result;
                error = stderr.Result;
                return process.ExitCode;
            }
        }

        /// <summary>svn's error lines as SvnExceptions, the first line outermost.</summary>
        internal static SvnException ParseError(string error)
        {
            // Lines without the "svn: E" prefix go on the error line before them (a hook's output).
            var lines = new List<Match>();
            var messages = new Dictionary<Match, string>();
            foreach (string line in Lines(error))
            {
                Match m = ErrorLine.Match(line);
                if (m.Success) { lines.Add(m); messages[m] = m.Groups[4].Value; }
                else if (lines.Count > 0 && line.Length > 0) { messages[lines[lines.Count - 1]] += "\n" + line; }
            }
            if (lines.Count == 0)
            {
                return SvnException.Create(0, error.Trim(), null);
            }
            // "some targets don't exist" summarizes the warnings that name the missing targets.
            var errors = lines.Where(x => x.Groups[2].Value == "E").ToList();
            var warnings = lines.Where(x => x.Groups[2].Value == "W").ToList();
            if (errors.Count == 0 || (errors[0].Groups[3].Value == "200009" && warnings.Count > 0))
            {
                errors = warnings.Concat(errors).ToList();
            }
            SvnException inner = null;
            for (int i = errors.Count - 1; i >= 0; i--)
            {
                inner = SvnException.Create(int.Parse(errors[i].Groups[3].Value, CultureInfo.InvariantCulture), messages[errors[i]], inner);
            }
            return inner;
        }

        private bool Canceled(SvnClientArgs args)
        {
            if (args.ThrowOnCancel)
            {
                throw new SvnOperationCanceledException("Operation canceled", (int)SvnErrorCode.SVN_ERR_CANCELLED, null);
            }
            return false;
        }

        private static string Quote(string argument)
        {
            var quoted = new StringBuilder("\"");
            foreach (char c in argument)
            {
                if (c == '"' || c == '\\' || c == '$' || c == '`')
                {
                    quoted.Append('\\');
                }
                quoted.Append(c);
            }
            return quoted.Append('"').ToString();
        }

        #endregion

        #region parsing

        private void RaiseConflict(SvnUpdateArgs args, string path)
        {
            SvnStatusEventArgs status = null;
            this.Status(path, new SvnStatusArgs { Depth = SvnDepth.Empty }, (s, e) => status = e);
            string myFile = null;
            string theirFile = null;
            SvnConflictType type = SvnConflictType.Content;
            if (status != null && status.LocalContentStatus != SvnStatus.Conflicted)
            {
                type = status.LocalPropertyStatus == SvnStatus.Conflicted ? SvnConflictType.Property : SvnConflictType.Tree;
            }
            if (type == SvnConflictType.Content)
            {
                myFile = path + ".mine";
                theirFile = Directory.GetFiles(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileName(path) + ".r*").OrderBy(x => x).LastOrDefault();
            }
            // The conflict action and reason are always Edit and Edited in this stub. SharpSvn
            // reports the conflict's own action and reason.
            var e2 = new SvnConflictEventArgs(path, status == null ? SvnNodeKind.Unknown : status.NodeKind, type, SvnConflictAction.Edit, SvnConflictReason.Edited, myFile, theirFile);
            SvnAccept choice = args.RaiseConflict(e2);
            if (choice != SvnAccept.Postpone)
            {
                this.Resolve(path, choice, new SvnResolveArgs());
            }
        }

        private void NotifyQuoted(SvnClientArgs args, string output)
        {
            foreach (string line in Lines(output))
            {
                var m = QuotedPath.Match(line);
                if (m.Success)
                {
                    string path = Path.GetFullPath(m.Groups[2].Value);
                    var action = m.Groups[1].Value == "Reverted" ? SvnNotifyAction.Revert : SvnNotifyAction.Resolved;
                    args.RaiseNotify(new SvnNotifyEventArgs(path, action, File.Exists(path) ? SvnNodeKind.File : Directory.Exists(path) ? SvnNodeKind.Directory : SvnNodeKind.None, SvnNotifyState.None, -1) { CommandType = action == SvnNotifyAction.Revert ? SvnCommandType.Revert : SvnCommandType.Resolve });
                }
            }
        }

        private static SvnCommitTypes CommitType(SvnStatusEventArgs e)
        {
            var type = SvnCommitTypes.None;
            switch (e.LocalNodeStatus)
            {
                case SvnStatus.Added: type |= SvnCommitTypes.Added; break;
                case SvnStatus.Deleted: type |= SvnCommitTypes.Deleted; break;
                case SvnStatus.Replaced: type |= SvnCommitTypes.Added | SvnCommitTypes.Deleted; break;
                case SvnStatus.Modified: break;
                case SvnStatus.Normal: break;
                default: return SvnCommitTypes.None;
            }
            if (e.LocalContentStatus == SvnStatus.Modified) { type |= SvnCommitTypes.ContentModified; }
            if (e.LocalPropertyStatus == SvnStatus.Modified) { type |= SvnCommitTypes.PropertiesModified; }
            if (type != SvnCommitTypes.None && e.LocalLock != null) { type |= SvnCommitTypes.HasLockToken; }
            return type;
        }

        private static SvnInfoEventArgs ParseInfo(XElement entry)
        {
            var repository = entry.Element("repository");
            var commit = entry.Element("commit");
            var wc = entry.Element("wc-info");
            string path = (string)entry.Attribute("path");
            var e = new SvnInfoEventArgs
            {
                Path = path,
                FullPath = wc == null ? path : Path.GetFullPath(path),
                Uri = SvnTunnel.FromSvnUrl((string)entry.Element("url")),
                RepositoryRoot = repository == null ? null : SvnTunnel.FromSvnUrl((string)repository.Element("root")),
                RepositoryId = repository == null || repository.Element("uuid") == null ? Guid.Empty : new Guid((string)repository.Element("uuid")),
                NodeKind = Kind((string)entry.Attribute("kind")),
                Revision = Number(entry.Attribute("revision")),
                LastChangeRevision = commit == null ? -1 : Number(commit.Attribute("revision")),
                LastChangeAuthor = commit == null ? null : (string)commit.Element("author"),
                LastChangeTime = commit == null ? DateTime.MinValue : Time((string)commit.Element("date")),
                Depth = wc == null ? SvnDepth.Unknown : DepthFromName((string)wc.Element("depth")),
                WorkingCopyRoot = wc == null ? null : (string)wc.Element("wcroot-abspath"),
                HasLocalInfo = wc != null,
                Lock = Lock(entry.Element("lock")),
            };
            return e;
        }

        private static IEnumerable<SvnStatusEventArgs> ParseStatus(string output)
        {
            foreach (var entry in XDocument.Parse(output).Descendants("entry"))
            {
                var wc = entry.Element("wc-status");
                var repos = entry.Element("repos-status");
                string path = (string)entry.Attribute("path");
                var node = Status((string)wc.Attribute("item"));
                var props = Status((string)wc.Attribute("props"));
                var commit = wc.Element("commit");
                string fullPath = Path.GetFullPath(path);
                var e = new SvnStatusEventArgs
                {
                    Path = path,
                    FullPath = fullPath,
                    LocalNodeStatus = node,
                    LocalContentStatus = node == SvnStatus.Modified || node == SvnStatus.Conflicted || node == SvnStatus.Normal || node == SvnStatus.Merged ? node : (node == SvnStatus.Zero ? SvnStatus.Normal : node),
                    LocalPropertyStatus = props,
                    RemoteContentStatus = repos == null ? SvnStatus.None : Status((string)repos.Attribute("item")),
                    RemotePropertyStatus = repos == null ? SvnStatus.None : Status((string)repos.Attribute("props")),
                    Conflicted = (string)wc.Attribute("tree-conflicted") == "true" || node == SvnStatus.Conflicted || props == SvnStatus.Conflicted,
                    Versioned = node != SvnStatus.NotVersioned && node != SvnStatus.Ignored && node != SvnStatus.None,
                    Revision = Number(wc.Attribute("revision")),
                    LastChangeRevision = commit == null ? -1 : Number(commit.Attribute("revision")),
                    LastChangeAuthor = commit == null ? null : (string)commit.Element("author"),
                    LastChangeTime = commit == null ? DateTime.MinValue : Time((string)commit.Element("date")),
                    LocalLock = Lock(wc.Element("lock")),
                    NodeKind = Directory.Exists(fullPath) ? SvnNodeKind.Directory : File.Exists(fullPath) ? SvnNodeKind.File : SvnNodeKind.None,
                };
                e.IsRemoteUpdated = e.RemoteContentStatus != SvnStatus.None || e.RemotePropertyStatus != SvnStatus.None;
                yield return e;
            }
        }

        private static SvnLogEventArgs ParseLog(XElement entry, SvnLogArgs args)
        {
            var changed = new Implementation.SvnChangeItemCollection();
            var paths = entry.Element("paths");
            if (paths != null)
            {
                foreach (var p in paths.Elements("path"))
                {
                    if (!changed.Contains(p.Value))
                    {
                        changed.Add(new SvnChangeItem(p.Value, Action((string)p.Attribute("action")), Kind((string)p.Attribute("kind")), (bool?)p.Attribute("text-mods"), (bool?)p.Attribute("prop-mods"), (string)p.Attribute("copyfrom-path"), Number(p.Attribute("copyfrom-rev"))));
                    }
                }
            }
            var revprops = new SvnPropertyCollection();
            var properties = entry.Element("revprops");
            if (properties != null)
            {
                foreach (var p in properties.Elements("property"))
                {
                    string name = (string)p.Attribute("name");
                    if (!revprops.Contains(name) && (args.RetrieveAllProperties || args.RetrieveProperties.Contains(name) || name.StartsWith("svn:", StringComparison.Ordinal)))
                    {
                        revprops.Add(new SvnPropertyValue(name, p.Value));
                    }
                }
            }
            string author = (string)entry.Element("author") ?? (revprops.Contains("svn:author") ? revprops["svn:author"].StringValue : null);
            string date = (string)entry.Element("date") ?? (revprops.Contains("svn:date") ? revprops["svn:date"].StringValue : null);
            string message = (string)entry.Element("msg") ?? (revprops.Contains("svn:log") ? revprops["svn:log"].StringValue : null);
            return new SvnLogEventArgs
            {
                Revision = (long)entry.Attribute("revision"),
                Author = author,
                Time = date == null ? DateTime.MinValue : Time(date),
                LogMessage = message,
                ChangedPaths = paths == null ? null : changed,
                RevisionProperties = revprops,
            };
        }

        /// <summary>A number svn wrote, -1 for none (svn writes a message where a node has no revision yet).</summary>
        private static long Number(XAttribute attribute)
        {
            long value;
            return attribute != null && long.TryParse(attribute.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        private static SvnLockInfo Lock(XElement element)
        {
            if (element == null)
            {
                return null;
            }
            string created = (string)element.Element("created");
            return new SvnLockInfo((string)element.Element("token"), (string)element.Element("owner"), (string)element.Element("comment"), created == null ? DateTime.MinValue : Time(created));
        }

        private static SvnTarget MakeTarget(string path)
        {
            Uri uri;
            if (path != null && path.Contains("://") && Uri.TryCreate(path, UriKind.Absolute, out uri))
            {
                return new SvnUriTarget(SvnTunnel.FromSvnUrl(path));
            }
            return new SvnPathTarget(path);
        }

        private static string TunnelPath(SvnTarget target)
        {
            var uriTarget = target as SvnUriTarget;
            return uriTarget != null ? uriTarget.Uri.AbsolutePath : "/";
        }

        private static void AddRevision(List<string> a, SvnRevision revision)
        {
            if (revision != null && revision.RevisionType != SvnRevisionType.None)
            {
                a.Add("-r");
                a.Add(revision.ToString());
            }
        }

        private static IEnumerable<string> Lines(string text)
        {
            return text.Split(new[] { '\n' }).Select(x => x.TrimEnd('\r'));
        }

        internal static DateTime Time(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        private static string Depth(SvnDepth depth)
        {
            switch (depth)
            {
                case SvnDepth.Empty: return "empty";
                case SvnDepth.Files: return "files";
                case SvnDepth.Children: return "immediates";
                default: return "infinity";
            }
        }

        private static SvnDepth DepthFromName(string name)
        {
            switch (name)
            {
                case "empty": return SvnDepth.Empty;
                case "files": return SvnDepth.Files;
                case "immediates": return SvnDepth.Children;
                case "exclude": return SvnDepth.Exclude;
                default: return SvnDepth.Infinity;
            }
        }

        private static string Accept(SvnAccept accept)
        {
            switch (accept)
            {
                case SvnAccept.Base: return "base";
                case SvnAccept.Working: return "working";
                case SvnAccept.Merged: return "working";
                case SvnAccept.MineConflict: return "mine-conflict";
                case SvnAccept.TheirsConflict: return "theirs-conflict";
                case SvnAccept.MineFull: return "mine-full";
                case SvnAccept.TheirsFull: return "theirs-full";
                default: return "postpone";
            }
        }

        private static SvnNodeKind Kind(string kind)
        {
            switch (kind)
            {
                case "file": return SvnNodeKind.File;
                case "dir": return SvnNodeKind.Directory;
                case "none": return SvnNodeKind.None;
                default: return SvnNodeKind.Unknown;
            }
        }

        private static SvnStatus Status(string item)
        {
            switch (item)
            {
                case "none": return SvnStatus.None;
                case "unversioned": return SvnStatus.NotVersioned;
                case "normal": return SvnStatus.Normal;
                case "added": return SvnStatus.Added;
                case "missing": return SvnStatus.Missing;
                case "deleted": return SvnStatus.Deleted;
                case "replaced": return SvnStatus.Replaced;
                case "modified": return SvnStatus.Modified;
                case "merged": return SvnStatus.Merged;
                case "conflicted": return SvnStatus.Conflicted;
                case "ignored": return SvnStatus.Ignored;
                case "obstructed": return SvnStatus.Obstructed;
                case "external": return SvnStatus.External;
                case "incomplete": return SvnStatus.Incomplete;
                default: return SvnStatus.Zero;
            }
        }

        private static SvnChangeAction Action(string action)
        {
            switch (action)
            {
                case "A": return SvnChangeAction.Add;
                case "D": return SvnChangeAction.Delete;
                case "M": return SvnChangeAction.Modify;
                case "R": return SvnChangeAction.Replace;
                default: return SvnChangeAction.None;
            }
        }

        private static SvnDiffKind DiffKind(string item)
        {
            switch (item)
            {
                case "added": return SvnDiffKind.Added;
                case "modified": return SvnDiffKind.Modified;
                case "deleted": return SvnDiffKind.Deleted;
                default: return SvnDiffKind.Normal;
            }
        }

        #endregion
    }

    /// <summary>The working-copy functions of svn that need no repository.</summary>
    public class SvnWorkingCopyClient : IDisposable
    {
        private static readonly Regex Version = new Regex(@"^(\d+)(?::(\d+))?([MSP]*)$", RegexOptions.Compiled);

        /// <summary>The revisions of the working copy (svnversion).</summary>
        public bool GetVersion(string targetPath, SvnGetWorkingCopyVersionArgs args, out SvnWorkingCopyVersion version)
        {
            args = args ?? new SvnGetWorkingCopyVersionArgs();
            version = null;
            string output;
            string error;
            int exitCode = SvnClient.Execute("svnversion", new[] { targetPath }, null, () => false, out output, out error);
            var m = Version.Match(output.Trim());
            if (exitCode != 0 || !m.Success)
            {
                var exception = exitCode != 0 ? SvnClient.ParseError(error) : SvnException.Create((int)SvnErrorCode.SVN_ERR_WC_PATH_NOT_FOUND, output.Trim(), null);
                if (args.ThrowOnError) { throw exception; }
                return false;
            }
            long start = long.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            version = new SvnWorkingCopyVersion
            {
                Start = start,
                End = m.Groups[2].Success ? long.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) : start,
                Modified = m.Groups[3].Value.Contains("M"),
                Switched = m.Groups[3].Value.Contains("S"),
                IncompleteWorkingCopy = m.Groups[3].Value.Contains("P"),
            };
            return true;
        }

        public void Dispose()
        {
        }
    }
}
