// Stand-in for the engineering server (see EngineeringServer.cs): the revision service's records.
//   DIR/projects/<project id>/locks.txt        one lock a line: path, account, working copy id, computer, light (1/0), UTC ticks
//   DIR/projects/<project id>/lockcount.txt    how many times the locks of the project changed
//   DIR/projects/<project id>/labels.xml       the project's labels (LabelInfoCache list)
//   DIR/projects/<project id>/repository/hooks pre-commit (refuses a change to a path another user locked),
//                                               post-commit (releases the author's locks on the committed paths unless KeepLocks is True),
//                                               pre-revprop-change (allows)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class ServerData
    {
        // Its refusal is what the accessor decodes: "[error code] message", then the paths between marks.
        private const string PreCommitHook = @"#!/bin/bash
# Refuses a commit that changes a path another user holds a normal lock on (locks.txt of the server's records).
REPOS=""$1""; TXN=""$2""; LOCKS=""$REPOS/../locks.txt""
[ -f ""$LOCKS"" ] || exit 0
AUTHOR=$(svnlook author -t ""$TXN"" ""$REPOS"")
REFUSED=$(svnlook changed -t ""$TXN"" ""$REPOS"" | cut -c5- | sed 's#/$##' | while IFS= read -r p; do
  awk -F'\t' -v p=""$p"" -v a=""$AUTHOR"" '$1==p && $5==""0"" && tolower($2)!=tolower(a) {print p}' ""$LOCKS""
done)
[ -z ""$REFUSED"" ] && exit 0
{
  echo '[0030-01060001] locked by another user'
  printf '\\\\\\\\\\<ArrayOfString>'
  echo ""$REFUSED"" | while IFS= read -r p; do printf '<string>%s</string>' ""$(printf '%s' ""$p"" | sed 's#&#\&amp;#g; s#<#\&lt;#g; s#/#\\#g')""; done
  printf '</ArrayOfString>\\\\\\\\\\'
} >&2
exit 1
";

        // Counts a release in lockcount.txt as WriteLocks does (locks.txt and lockcount.txt are written together).
        private const string PostCommitHook = @"#!/bin/bash
# Releases the author's locks (locks.txt) on the paths of a commit whose KeepLocks revision property is not True.
REPOS=""$1""; REV=""$2""; LOCKS=""$REPOS/../locks.txt""; COUNT=""$REPOS/../lockcount.txt""
[ -f ""$LOCKS"" ] || exit 0
[ ""$(svnlook propget --revprop -r ""$REV"" ""$REPOS"" KeepLocks 2>/dev/null)"" = True ] && exit 0
AUTHOR=$(svnlook author -r ""$REV"" ""$REPOS"")
KEPT=$(awk -F'\t' -v a=""$AUTHOR"" 'NR==FNR {c[$0]; next} !($1 in c && tolower($2)==tolower(a))' <(svnlook changed -r ""$REV"" ""$REPOS"" | cut -c5- | sed 's#/$##') ""$LOCKS"")
[ ""$KEPT"" = ""$(cat ""$LOCKS"")"" ] && exit 0
printf '%s\n' ""$KEPT"" > ""$LOCKS""
echo $(( $(cat ""$COUNT"") + 1 )) > ""$COUNT""
";

        private const string PreRevpropChangeHook = "#!/bin/bash\nexit 0\n";

        internal readonly object RevisionRecordsLock = new object();

        /// <summary>Gives every repository the hooks of the revision service.</summary>
        public void PrepareRepositories()
        {
            foreach (Guid id in this.Projects().Keys)
            {
                string hooks = Path.Combine(this.RepositoryPath(id), "hooks");
                WriteHook(Path.Combine(hooks, "pre-commit"), PreCommitHook);
                WriteHook(Path.Combine(hooks, "post-commit"), PostCommitHook);
                WriteHook(Path.Combine(hooks, "pre-revprop-change"), PreRevpropChangeHook);
            }
        }

        /// <summary>The file:// URL of a path of the project's repository.</summary>
        public string RepositoryUrl(Guid id, string path)
        {
            string url = new Uri(this.RepositoryPath(id)).AbsoluteUri;
            string relative = (path ?? string.Empty).Replace('\\', '/').Trim('/');
            return relative.Length == 0 ? url : url + "/" + string.Join("/", relative.Split('/').Select(Uri.EscapeDataString));
        }

        public long YoungestRevision(Guid id)
        {
            return long.Parse(Run("svnlook", "youngest \"" + this.RepositoryPath(id) + "\"").Trim(), CultureInfo.InvariantCulture);
        }

        internal IList<ServerLock> ReadLocks(Guid id)
        {
            string file = Path.Combine(this.ProjectFolder(id), "locks.txt");
            if (!File.Exists(file))
            {
                return new List<ServerLock>();
            }
            return File.ReadAllLines(file).Where(x => x.Length > 0).Select(ServerLock.Parse).ToList();
        }

        internal void WriteLocks(Guid id, IEnumerable<ServerLock> locks)
        {
            File.WriteAllLines(Path.Combine(this.ProjectFolder(id), "locks.txt"), locks.Select(x => x.ToString()));
            string countFile = Path.Combine(this.ProjectFolder(id), "lockcount.txt");
            File.WriteAllText(countFile, (this.LockCount(id) + 1).ToString(CultureInfo.InvariantCulture));
        }

        internal long LockCount(Guid id)
        {
            string countFile = Path.Combine(this.ProjectFolder(id), "lockcount.txt");
            return File.Exists(countFile) ? long.Parse(File.ReadAllText(countFile).Trim(), CultureInfo.InvariantCulture) : Services.Revision.LockCount.InitialCount;
        }

        internal List<LabelInfoCache> ReadLabels(Guid id)
        {
            string file = Path.Combine(this.ProjectFolder(id), "labels.xml");
            if (!File.Exists(file))
            {
                return new List<LabelInfoCache>();
            }
            using (var reader = XmlReader.Create(file))
            {
                return (List<LabelInfoCache>)new DataContractSerializer(typeof(List<LabelInfoCache>)).ReadObject(reader);
            }
        }

        internal void WriteLabels(Guid id, List<LabelInfoCache> labels)
        {
            using (var writer = XmlWriter.Create(Path.Combine(this.ProjectFolder(id), "labels.xml")))
            {
                new DataContractSerializer(typeof(List<LabelInfoCache>)).WriteObject(writer, labels);
            }
        }

        private static void WriteHook(string path, string text)
        {
            if (!File.Exists(path))
            {
                File.WriteAllText(path, text);
                Run("chmod", "+x \"" + path + "\"");
            }
        }
    }

    /// <summary>One lock record: a repository path ("a/b.txt") held by a locker.</summary>
    internal sealed class ServerLock
    {
        public ServerLock(string path, LockerInfo locker, bool isLightLock, DateTime lockedTimeUtc)
        {
            this.Path = path;
            this.Locker = locker;
            this.IsLightLock = isLightLock;
            this.LockedTimeUtc = lockedTimeUtc;
        }

        public string Path { get; private set; }

        public LockerInfo Locker { get; private set; }

        public bool IsLightLock { get; private set; }

        public DateTime LockedTimeUtc { get; private set; }

        public static ServerLock Parse(string line)
        {
            string[] f = line.Split('\t');
            var locker = new LockerInfo(new WorkingCopyId(new Guid(f[2])), new AccountInfo(f[1]), f[3]);
            return new ServerLock(f[0], locker, f[4] == "1", new DateTime(long.Parse(f[5], CultureInfo.InvariantCulture), DateTimeKind.Utc));
        }

        public override string ToString()
        {
            return string.Join("\t", this.Path, this.Locker.AccountInfo.Account, this.Locker.WorkingCopyId.Id.ToString("D"), this.Locker.ComputerName, this.IsLightLock ? "1" : "0", this.LockedTimeUtc.Ticks.ToString(CultureInfo.InvariantCulture));
        }
    }
}
