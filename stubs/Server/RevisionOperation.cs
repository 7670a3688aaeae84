// Stand-in for the engineering server (see EngineeringServer.cs): the Revision/Operation service.
// Locks and labels are the server's own records (ServerData.Revision.cs); listings, properties
// and labelled copies come from the project's repository through svn's file:// access.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IRepositoryOperationService
    {
        private const string LabelsFolder = "Labels";

        public ServiceResult CheckRepositoryId(ProjectId projectId)
        {
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            RepositoryId requested = CurrentRepositoryId();
            var actual = new RepositoryId(new Guid(ServerData.Run("svnlook", "uuid \"" + Data.RepositoryPath(projectId.Id) + "\"").Trim()));
            if (requested != null && !requested.Equals(actual))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, "The working copy belongs to another repository.");
            }
            return new ServiceResult();
        }

        public LockResult Lock(ProjectEntries targets, LockerInfo lockerInfo, bool isLightLock, out IList<Rpr> missingEntries, out DateTime lockedTimeUtc, CheckInMode checkInMode)
        {
            missingEntries = new List<Rpr>();
            lockedTimeUtc = DateTime.UtcNow;
            ServiceResult error = CheckProject(targets.ProjectId) ?? CheckLocker(lockerInfo);
            if (error != null)
            {
                return new LockResult(error.Result, error.Message, error.ErrorCode);
            }
            Guid id = targets.ProjectId.Id;
            lock (Data.RevisionRecordsLock)
            {
                var paths = new List<string>();
                foreach (Rpr rpr in targets.Paths)
                {
                    var entries = List(id, RepositoryPath(rpr), targets.IsRecursive, null);
                    if (entries == null)
                    {
                        continue;
                    }
                    paths.AddRange(entries.Select(x => x.Key));
                }
                var locks = Data.ReadLocks(id);
                var lockedByOthers = locks.Where(x => paths.Contains(x.Path) && !x.Locker.IsSameUser(lockerInfo) && !(x.IsLightLock && isLightLock)).Select(x => new Rpr(x.Path)).ToList();
                if (lockedByOthers.Count > 0)
                {
                    return LockResult.CreateOtherLockedEntriesError(lockedByOthers);
                }
                var kept = locks.Where(x => !paths.Contains(x.Path)).ToList();
                DateTime now = lockedTimeUtc;
                kept.AddRange(paths.Distinct().Select(x => new ServerLock(x, lockerInfo, isLightLock, now)));
                Data.WriteLocks(id, kept);
                // The accessor advances its count on every Lock that succeeds, even one that locks nothing new.
                Data.AdvanceLockCount(id, lockerInfo.AccountInfo);
                // The accessor caches what comes back here as its own locks.
                missingEntries = paths.Distinct().Select(x => new Rpr(x)).ToList();
            }
            return new LockResult();
        }

        public LockResult Unlock(ProjectEntries targets, LockerInfo lockerInfo, out IList<Rpr> missingEntries)
        {
            missingEntries = new List<Rpr>();
            ServiceResult error = CheckProject(targets.ProjectId) ?? CheckLocker(lockerInfo);
            if (error != null)
            {
                return new LockResult(error.Result, error.Message, error.ErrorCode);
            }
            Guid id = targets.ProjectId.Id;
            lock (Data.RevisionRecordsLock)
            {
                var locks = Data.ReadLocks(id);
                var released = new List<ServerLock>();
                foreach (Rpr rpr in targets.Paths)
                {
                    string path = RepositoryPath(rpr);
                    var hits = locks.Where(x => Covers(path, x.Path, targets.IsRecursive)).ToList();
                    var others = hits.Where(x => !x.Locker.IsSameUser(lockerInfo)).Select(x => new Rpr(x.Path)).ToList();
                    if (others.Count > 0)
                    {
                        return LockResult.CreateOtherLockedEntriesError(others);
                    }
                    released.AddRange(hits);
                }
                if (released.Count > 0)
                {
                    Data.WriteLocks(id, locks.Except(released));
                }
                // The accessor advances its count on every Unlock that succeeds, even one that releases nothing.
                Data.AdvanceLockCount(id, lockerInfo.AccountInfo);
                // The accessor drops what comes back here from its lock cache.
                missingEntries = released.Select(x => new Rpr(x.Path)).ToList();
            }
            return new LockResult();
        }

        public ServiceResult GetLockCount(ProjectId projectId, LockerInfo lockerInfo, out LockCount lockCount)
        {
            lockCount = null;
            ServiceResult error = CheckProject(projectId) ?? CheckLocker(lockerInfo);
            if (error != null)
            {
                return error;
            }
            lockCount = ToLockCount(Data.LockCountOf(projectId.Id, lockerInfo.AccountInfo));
            return new ServiceResult();
        }

        public ServiceResult GetLockStatus(ProjectEntries targets, out IDictionary<Rpr, LockStatus> statusDic)
        {
            statusDic = new Dictionary<Rpr, LockStatus>();
            ServiceResult error = CheckProject(targets.ProjectId);
            if (error != null)
            {
                return error;
            }
            foreach (var record in Data.ReadLocks(targets.ProjectId.Id))
            {
                if (targets.Paths.Any(x => Covers(RepositoryPath(x), record.Path, targets.IsRecursive)))
                {
                    statusDic[new Rpr(record.Path)] = new LockStatus(record.Locker, false, record.IsLightLock);
                }
            }
            return new ServiceResult();
        }

        public ServiceResult UpdateLockStatusByCommitWithoutChange(ProjectId projectId, IList<Rpr> targets, bool keepLocks, LockerInfo lockerInfo, out ChangedLockStatus result, CheckInMode checkInMode)
        {
            result = null;
            ServiceResult error = CheckProject(projectId) ?? CheckLocker(lockerInfo);
            if (error != null)
            {
                return error;
            }
            var unlocked = new List<Rpr>();
            if (!keepLocks)
            {
                lock (Data.RevisionRecordsLock)
                {
                    var locks = Data.ReadLocks(projectId.Id);
                    var released = locks.Where(x => x.Locker.IsSameUser(lockerInfo) && targets.Any(t => RepositoryPath(t) == x.Path)).ToList();
                    if (released.Count > 0)
                    {
                        // The accessor advances its count when what comes back is not empty.
                        Data.WriteLocks(projectId.Id, locks.Except(released));
                        Data.AdvanceLockCount(projectId.Id, lockerInfo.AccountInfo);
                    }
                    unlocked.AddRange(released.Select(x => new Rpr(x.Path)));
                }
            }
            result = new ChangedLockStatus(new List<Rpr>(), DateTime.UtcNow, unlocked);
            return new ServiceResult();
        }

        public ServiceResult GetLockedPaths(ProjectId projectId, LockerInfo locker, out LockerLockedPaths result)
        {
            result = null;
            ServiceResult error = CheckProject(projectId) ?? CheckLocker(locker);
            if (error != null)
            {
                return error;
            }
            var paths = Data.ReadLocks(projectId.Id).Where(x => x.Locker.IsSameUser(locker)).Select(x => new LockedPath(new Rpr(x.Path), x.IsLightLock, x.LockedTimeUtc)).ToList();
            result = new LockerLockedPaths(paths, ToLockCount(Data.LockCountOf(projectId.Id, locker.AccountInfo)));
            return new ServiceResult();
        }

        public ServiceResult SearchByProperty(ProjectEntries targets, SearchPropertyArgs args, out IList<Rpr> result)
        {
            result = new List<Rpr>();
            ServiceResult error = CheckProject(targets.ProjectId);
            if (error != null)
            {
                return error;
            }
            foreach (Rpr rpr in targets.Paths)
            {
                foreach (var pair in PropertyValues(targets.ProjectId.Id, RepositoryPath(rpr), args.Key, args.IsRecursive || targets.IsRecursive, null))
                {
                    if (args.Value == null || pair.Value == args.Value)
                    {
                        result.Add(new Rpr(pair.Key));
                    }
                }
            }
            return new ServiceResult();
        }

        public ServiceResult GetPropertyFromRepository(ProjectId projectId, IEnumerable<Rpr> targets, string key, out IDictionary<Rpr, string> result)
        {
            result = new Dictionary<Rpr, string>();
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            foreach (Rpr rpr in targets)
            {
                foreach (var pair in PropertyValues(projectId.Id, RepositoryPath(rpr), key, false, null))
                {
                    result[new Rpr(pair.Key)] = pair.Value;
                }
            }
            return new ServiceResult();
        }

        public ServiceResult CreateLabel(ProjectId projectId, AccountInfo accountInfo, string name, string description, IEnumerable<Rpr> targets, out LabelId labelId)
        {
            labelId = null;
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            Guid id = projectId.Id;
            var rprs = targets.ToList();
            var newId = new LabelId(Guid.NewGuid());
            lock (Data.RevisionRecordsLock)
            {
                long revision = Data.YoungestRevision(id);
                // The labelled files: a copy of each target at this revision under Labels/<label id>/.
                string labelFolder = LabelsFolder + "/" + newId.Id.ToString("D");
                var commands = new List<string>();
                var folders = new HashSet<string>();
                if (List(id, LabelsFolder, false, null) == null)
                {
                    commands.Add("mkdir " + Quote(Data.RepositoryUrl(id, LabelsFolder)));
                }
                commands.Add("mkdir " + Quote(Data.RepositoryUrl(id, labelFolder)));
                foreach (Rpr rpr in rprs)
                {
                    string path = RepositoryPath(rpr);
                    if (List(id, path, false, null) == null)
                    {
                        return ServiceResult.Error(ErrorCodeDetailServerServiceRevisionService.TargetDoesNotExistInLatestChangeSet, "No such path: {0}", rpr.RelativePath);
                    }
                    string[] parts = path.Split('/');
                    for (int i = 1; i < parts.Length; i++)
                    {
                        string folder = labelFolder + "/" + string.Join("/", parts.Take(i));
                        if (folders.Add(folder))
                        {
                            commands.Add("mkdir " + Quote(Data.RepositoryUrl(id, folder)));
                        }
                    }
                    commands.Add("cp " + revision.ToString(CultureInfo.InvariantCulture) + " " + Quote(Data.RepositoryUrl(id, path)) + " " + Quote(Data.RepositoryUrl(id, labelFolder + "/" + path)));
                }
                ServerData.Run("svnmucc", "-m \"label " + newId.Id.ToString("D") + "\" --username \"" + Escape(accountInfo.Account) + "\" " + string.Join(" ", commands));
                var labels = Data.ReadLabels(id);
                labels.Add(new LabelInfoCache(newId, accountInfo, DateTime.UtcNow, new ChangeSetId(revision), name, description, rprs));
                Data.WriteLabels(id, labels);
            }
            labelId = newId;
            return new ServiceResult();
        }

        public ServiceResult GetLabelInfoAll(ProjectId projectId, out IList<LabelInfoCache> labelInfoCacheList)
        {
            return this.FindLabels(projectId, x => true, out labelInfoCacheList);
        }

        public ServiceResult GetLabelInfoByName(ProjectId projectId, string labelName, out IList<LabelInfoCache> labelInfoCacheList)
        {
            return this.FindLabels(projectId, x => x.ChangeableName == labelName, out labelInfoCacheList);
        }

        public ServiceResult GetLabelInfoByTargets(ProjectId projectId, IList<Rpr> targets, out IList<LabelInfoCache> labelInfoCacheList)
        {
            return this.FindLabels(projectId, x => x.ChangeableTargets.Any(t => targets.Contains(t)), out labelInfoCacheList);
        }

        public ServiceResult GetLabelInfoByLabelId(ProjectId projectId, LabelId labelId, out LabelInfoCache labelInfoCache)
        {
            IList<LabelInfoCache> found;
            labelInfoCache = null;
            ServiceResult result = this.FindLabels(projectId, x => x.LabelId.Equals(labelId), out found);
            if (!result.Succeeded)
            {
                return result;
            }
            if (found.Count == 0)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceRevisionService.llegalLabelId, "No such label: {0}", labelId);
            }
            labelInfoCache = found[0];
            return result;
        }

        public ServiceResult UpdateLabelInfo(ProjectId projectId, LabelId labelId, string name, string description, IEnumerable<Rpr> targets)
        {
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            lock (Data.RevisionRecordsLock)
            {
                var labels = Data.ReadLabels(projectId.Id);
                int index = labels.FindIndex(x => x.LabelId.Equals(labelId));
                if (index < 0)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerServiceRevisionService.llegalLabelId, "No such label: {0}", labelId);
                }
                var old = labels[index];
                labels[index] = new LabelInfoCache(old.LabelId, old.AccountInfo, old.DateTime, old.ChangeSetId, name, description, targets.ToList());
                Data.WriteLabels(projectId.Id, labels);
            }
            return new ServiceResult();
        }

        public ServiceResult DeleteLabel(ProjectId projectId, LabelId labelId)
        {
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            Guid id = projectId.Id;
            lock (Data.RevisionRecordsLock)
            {
                var labels = Data.ReadLabels(id);
                if (labels.RemoveAll(x => x.LabelId.Equals(labelId)) == 0)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerServiceRevisionService.llegalLabelId, "No such label: {0}", labelId);
                }
                string labelFolder = LabelsFolder + "/" + labelId.Id.ToString("D");
                if (List(id, labelFolder, false, null) != null)
                {
                    ServerData.Run("svnmucc", "-m \"delete label\" rm " + Quote(Data.RepositoryUrl(id, labelFolder)));
                }
                Data.WriteLabels(id, labels);
            }
            return new ServiceResult();
        }

        public ServiceResult GetCurrentServerTime(AccessLibVersion accessLibVersion, out DateTime serverTime)
        {
            serverTime = DateTime.Now;
            return CurrentAccount() == null ? NoAccountResult() : new ServiceResult();
        }

        public ServiceResult GetList(ProjectId projectId, IEnumerable<Rpr> targets, bool isRecursive, ChangeSetId changeSetId, out IEnumerable<RprAndNodeKind> result)
        {
            result = null;
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            var list = new List<RprAndNodeKind>();
            foreach (Rpr rpr in targets)
            {
                var entries = List(projectId.Id, RepositoryPath(rpr), isRecursive, changeSetId);
                if (entries == null)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerServiceRevisionService.TargetFileDoesNotExist, "No such path: {0}", rpr.RelativePath);
                }
                list.AddRange(entries.Select(x => new RprAndNodeKind(new Rpr(x.Key), x.Value)));
            }
            result = list;
            return new ServiceResult();
        }

        private ServiceResult FindLabels(ProjectId projectId, Func<LabelInfoCache, bool> match, out IList<LabelInfoCache> labelInfoCacheList)
        {
            labelInfoCacheList = null;
            ServiceResult error = CheckProject(projectId);
            if (error != null)
            {
                return error;
            }
            labelInfoCacheList = Data.ReadLabels(projectId.Id).Where(match).ToList();
            return new ServiceResult();
        }

        /// <summary>
        /// The locker's own count; none (null) before its first lock change, which the accessor's cache,
        /// holding none either, takes as in step.
        /// </summary>
        private static LockCount ToLockCount(long? count)
        {
            return count.HasValue ? new LockCount(count.Value) : null;
        }

        private static ServiceResult CheckProject(ProjectId projectId)
        {
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (projectId == null || !Data.HasProject(projectId.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectCacheMismatch, "No such project: {0}", projectId);
            }
            return null;
        }

        private static ServiceResult CheckLocker(LockerInfo lockerInfo)
        {
            if (lockerInfo == null || !object.Equals(lockerInfo.AccountInfo, CurrentAccount()))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "The locker is not the user of the request.");
            }
            return null;
        }

        /// <summary>The repository's path of an Rpr: "a/b.txt".</summary>
        private static string RepositoryPath(Rpr rpr)
        {
            return rpr.RelativePath.Replace('\\', '/').Trim('/');
        }

        private static bool Covers(string target, string path, bool isRecursive)
        {
            return path == target || (isRecursive && (target.Length == 0 || path.StartsWith(target + "/", StringComparison.Ordinal)));
        }

        /// <summary>The path and its entries (recursive: all below it) with their kinds; null when it does not exist.</summary>
        private static IDictionary<string, NodeKind> List(Guid id, string path, bool isRecursive, ChangeSetId changeSetId)
        {
            string revision = changeSetId == null || changeSetId == ChangeSetId.Latest || !changeSetId.IsValid() ? "HEAD" : changeSetId.ToLong().ToString(CultureInfo.InvariantCulture);
            string url = Data.RepositoryUrl(id, path) + "@" + revision;
            string info;
            try
            {
                info = ServerData.Run("svn", "info --xml --non-interactive " + Quote(url));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            var result = new Dictionary<string, NodeKind>();
            string kind = (string)XDocument.Parse(info).Descendants("entry").First().Attribute("kind");
            result[path] = kind == "dir" ? NodeKind.Directory : NodeKind.File;
            if (kind == "dir" && isRecursive)
            {
                string listing = ServerData.Run("svn", "list --xml --non-interactive --depth infinity " + Quote(url));
                foreach (var entry in XDocument.Parse(listing).Descendants("entry"))
                {
                    string name = (string)entry.Element("name");
                    result[path.Length == 0 ? name : path + "/" + name] = (string)entry.Attribute("kind") == "dir" ? NodeKind.Directory : NodeKind.File;
                }
            }
            return result;
        }

        private static IDictionary<string, string> PropertyValues(Guid id, string path, string key, bool isRecursive, ChangeSetId changeSetId)
        {
            var result = new Dictionary<string, string>();
            string root = Data.RepositoryUrl(id, string.Empty);
            string output;
            try
            {
                output = ServerData.Run("svn", "propget --xml --non-interactive " + (isRecursive ? "--depth infinity " : string.Empty) + Quote(key) + " " + Quote(Data.RepositoryUrl(id, path)));
            }
            catch (InvalidOperationException)
            {
                return result;
            }
            foreach (var target in XDocument.Parse(output).Descendants("target"))
            {
                string url = (string)target.Attribute("path");
                string relative = Uri.UnescapeDataString(url.Length > root.Length ? url.Substring(root.Length).Trim('/') : string.Empty);
                foreach (var property in target.Elements("property"))
                {
                    result[relative] = property.Value;
                }
            }
            return result;
        }

        private static string Quote(string argument)
        {
            return "\"" + Escape(argument) + "\"";
        }

        private static string Escape(string argument)
        {
            return argument.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`");
        }
    }
}
