// Stand-in for the engineering server (see EngineeringServer.cs): the revision service's records.
//   DIR/projects/<project id>/locks.txt        one lock a line: path, account, working copy id, computer, light (1/0), UTC ticks
//   DIR/projects/<project id>/lockcount.txt    one line a locker: account|count of its lock changes
//   DIR/projects/<project id>/labels.xml       the project's labels (LabelInfoCache list)
//   DIR/projects/<project id>/repository/hooks pre-commit (refuses a change to a path another user locked),
//                                               post-commit (releases the author's locks on the deleted paths, and unless KeepLocks is True
//                                               on the changed paths and unchanged targets; advances the author's lock count),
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

        // Releases what the accessor drops from its lock cache after a commit with a change set, and
        // advances the author's count once where the accessor advances its own (UpdateLocalCache: the
        // commit's entries to unlock or, with KeepLocks, to lock are not empty), as AdvanceLockCount
        // does. The accessor's commits name their targets in CommittingPaths ("|" between them, "\"
        // in them, "" the root); a commit without it (svnmucc's label commits) advances the count only
        // where it released a lock.
        private const string PostCommitHook = @"#!/bin/bash
# After a commit: releases the author's locks (locks.txt) on its deleted paths and what lay below them,
# and, unless its KeepLocks revision property is True, on its changed paths and its unchanged targets;
# advances the author's count of lock changes (lockcount.txt, account|count) where the accessor does:
# a deletion, an unchanged target, and without KeepLocks a changed path that is not added, with it an
# added file or an added target folder.
REPOS=""$1""; REV=""$2""; LOCKS=""$REPOS/../locks.txt""; COUNT=""$REPOS/../lockcount.txt""
export AUTHOR=""$(svnlook author -r ""$REV"" ""$REPOS"")""
export KEEP=""$(svnlook propget --revprop -r ""$REV"" ""$REPOS"" KeepLocks 2>/dev/null)""
export CHANGED=""$(svnlook changed -r ""$REV"" ""$REPOS"")""
if PATHS=""$(svnlook propget --revprop -r ""$REV"" ""$REPOS"" CommittingPaths 2>/dev/null)""; then export ACCESSOR=1 PATHS; else export ACCESSOR=0 PATHS=; fi
export OUT=""$LOCKS.new""; IN=""$LOCKS""; [ -f ""$LOCKS"" ] || IN=/dev/null
: > ""$OUT""
set -- $(awk -F'\t' '
BEGIN {
  author = tolower(ENVIRON[""AUTHOR""]); keep = ENVIRON[""KEEP""] == ""True""; accessor = ENVIRON[""ACCESSOR""] == 1
  n = split(ENVIRON[""CHANGED""], line, ""\n"")
  for (i = 1; i <= n; i++) {
    s = substr(line[i], 1, 1); p = substr(line[i], 5); dir = p ~ /\/$/; sub(/\/$/, """", p); changed[p] = 1
    if (s == ""D"") { release[p] = 1; gone[++ngone] = p ""/""; step = 1 }
    else if (s == ""A"") { if (dir) addeddir[p] = 1; else if (keep) step = 1 }
    else if (!keep) { release[p] = 1; step = 1 }
  }
  if (accessor) {
    m = split(ENVIRON[""PATHS""], target, ""|""); if (m == 0) target[m = 1] = """"
    for (i = 1; i <= m; i++) {
      p = target[i]; gsub(/\\/, ""/"", p); sub(/^\/+/, """", p); sub(/\/+$/, """", p)
      if (!(p in changed)) { step = 1; if (!keep) release[p] = 1 }
      else if (keep && (p in addeddir)) step = 1
    }
  }
}
$0 == """" { next }
{
  free = tolower($2) == author && ($1 in release)
  for (i = 1; !free && i <= ngone; i++) free = tolower($2) == author && index($1 ""/"", gone[i]) == 1
  if (free) released++; else print > ENVIRON[""OUT""]
}
END { if (!accessor) step = released > 0; print step + 0, released + 0 }' ""$IN"")
if [ ""$2"" -gt 0 ]; then mv ""$OUT"" ""$LOCKS""; else rm -f ""$OUT""; fi
[ ""$1"" = 1 ] || exit 0
[ -f ""$COUNT"" ] || : > ""$COUNT""
awk '
index($0, ""|"") == 0 { next }
{ c = $0; sub(/.*\|/, """", c); account = substr($0, 1, length($0) - length(c) - 1) }
!done && tolower(account) == tolower(ENVIRON[""AUTHOR""]) { print account ""|"" (c + 1); done = 1; next }
{ print }
END { if (!done) print ENVIRON[""AUTHOR""] ""|1"" }' ""$COUNT"" > ""$COUNT.new"" && mv ""$COUNT.new"" ""$COUNT""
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
        }

        /// <summary>
        /// The locker's count of lock changes, kept per account (as LockerInfo.IsSameUser compares) in
        /// lockcount.txt; null before the locker's first change, as the accessor's cache holds none then.
        /// </summary>
        internal long? LockCountOf(Guid id, AccountInfo account)
        {
            var found = this.ReadLockCounts(id).Where(x => account.Equals(new AccountInfo(x.Key))).ToList();
            return found.Count > 0 ? found[0].Value : (long?)null;
        }

        /// <summary>
        /// Advances the locker's count by one where the accessor advances its own (LockCount.GetNext: the
        /// first change gives LockCount.InitialCount), as the post-commit hook does for a commit's author.
        /// </summary>
        internal void AdvanceLockCount(Guid id, AccountInfo account)
        {
            var counts = this.ReadLockCounts(id);
            int index = counts.FindIndex(x => account.Equals(new AccountInfo(x.Key)));
            if (index < 0)
            {
                counts.Add(new KeyValuePair<string, long>(account.Account, Services.Revision.LockCount.InitialCount));
            }
            else
            {
                counts[index] = new KeyValuePair<string, long>(counts[index].Key, counts[index].Value + 1);
            }
            File.WriteAllLines(Path.Combine(this.ProjectFolder(id), "lockcount.txt"), counts.Select(x => x.Key + "|" + x.Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>The lines "account|count" of lockcount.txt; other lines are left out.</summary>
        private List<KeyValuePair<string, long>> ReadLockCounts(Guid id)
        {
            string file = Path.Combine(this.ProjectFolder(id), "lockcount.txt");
            var counts = new List<KeyValuePair<string, long>>();
            if (!File.Exists(file))
            {
                return counts;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int bar = line.LastIndexOf('|');
                long count;
                if (bar >= 0 && long.TryParse(line.Substring(bar + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out count))
                {
                    counts.Add(new KeyValuePair<string, long>(line.Substring(0, bar), count));
                }
            }
            return counts;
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

        // A hook of an older stand-in (one that counted lock changes per project) is written anew.
        private static void WriteHook(string path, string text)
        {
            if (!File.Exists(path) || File.ReadAllText(path) != text)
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
