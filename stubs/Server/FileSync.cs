// Stand-in for the engineering server (see EngineeringServer.cs): the FileSync service. It keeps
// the registered folders and what is uploaded from them in its data folder
// (ServerData.FileSync.cs). Uploads and downloads run in a transaction that one session holds per
// folder: uploads wait in it and are stored at commit; a rollback or dispose drops them. A start
// without "ByAdmin" is for the user who registered the folder only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IFileSyncService
    {
        /// <summary>Guards the file sync files and the open transactions.</summary>
        private static readonly object FileSyncLock = new object();

        /// <summary>The open transactions by project and sync id.</summary>
        private static readonly Dictionary<string, SyncTransaction> SyncTransactions = new Dictionary<string, SyncTransaction>();

        static partial void AddFileSyncEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IFileSyncService), binding, "FileSync", listenUri);
        }

        public ServiceResult RegisterSyncLocation(ProjectId pid, string folderPath, string filterString, out SyncId Syncid)
        {
            return this.RegisterSyncLocationWithSubSystemType(pid, AccessLibVersion.CurrentAccessLibVersion, folderPath, filterString, SubSystemType.VP, out Syncid);
        }

        public ServiceResult RegisterSyncLocationWithSubSystemType(ProjectId pid, AccessLibVersion accessLibVersion, string folderPath, string filterString, SubSystemType subSystemType, out SyncId Syncid)
        {
            Syncid = null;
            ServiceResult result = CheckFileSyncProject(pid);
            if (!result.Succeeded)
            {
                return result;
            }
            lock (FileSyncLock)
            {
                SyncLocations locations = Data.ReadSyncLocations(pid.Id);
                if (locations.Locations.Any(l => string.Equals(l.Info.Path, folderPath, StringComparison.OrdinalIgnoreCase)))
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_DUPLICATED_ROOTPATH, "The folder is registered: {0}", folderPath);
                }
                if (locations.Locations.Count >= FileSyncContents.MAX_REGISTER_COUNT)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_OUT_OF_RANGE_FOR_MAX_SYNCPROJECT, "No more than {0} folders.", FileSyncContents.MAX_REGISTER_COUNT);
                }
                locations.LastId++;
                locations.Locations.Add(new SyncLocation
                {
                    Info = new SyncInfo(locations.LastId, folderPath, null, filterString ?? string.Empty, subSystemType),
                    Owner = CurrentAccount().Account,
                });
                Data.WriteSyncLocations(pid.Id, locations);
                Syncid = new SyncId(locations.LastId);
            }
            return result;
        }

        /// <summary>Changes the folder and its filter (none where the regex is null) at the transaction's commit.</summary>
        public ServiceResult UpdateSyncLocation(SyncId syncId, string backupFolderPath, Regex filterRegex, ProjectId pId)
        {
            lock (FileSyncLock)
            {
                SyncLocation location;
                SyncTransaction transaction;
                ServiceResult result = this.InTransaction(pId, syncId, out location, out transaction);
                if (!result.Succeeded)
                {
                    return result;
                }
                if (Data.ReadSyncLocations(pId.Id).Locations.Any(l => l.Info.SyncId != syncId.Id && string.Equals(l.Info.Path, backupFolderPath, StringComparison.OrdinalIgnoreCase)))
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_DUPLICATED_ROOTPATH, "The folder is registered: {0}", backupFolderPath);
                }
                SyncInfo info = location.Info;
                transaction.Update = new SyncInfo(info.SyncId, backupFolderPath, info.LastUploadDateTime, filterRegex == null ? string.Empty : filterRegex.ToString(), info.SubSystemType);
                return result;
            }
        }

        public ServiceResult UpdatedLastUploadDateTime(ProjectId pid, SyncId syncid)
        {
            return UpdateLastUploadDateTime(pid, syncid, true);
        }

        public ServiceResult UpdatedLastUploadDateTimeByAdmin(ProjectId pid, SyncId syncid)
        {
            return UpdateLastUploadDateTime(pid, syncid, false);
        }

        /// <summary>Refused while a transaction holds the folder.</summary>
        public ServiceResult UnregisterSyncLocation(ProjectId pid, SyncId Syncid)
        {
            lock (FileSyncLock)
            {
                SyncLocations locations;
                SyncLocation location;
                ServiceResult result = FindLocation(pid, Syncid, out locations, out location);
                if (!result.Succeeded)
                {
                    return result;
                }
                if (SyncTransactions.ContainsKey(TransactionKey(pid, Syncid)))
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_BUSY_STATE, "The folder is in a transaction.");
                }
                locations.Locations.Remove(location);
                Data.WriteSyncLocations(pid.Id, locations);
                Data.DeleteSyncStore(pid.Id, Syncid.Id);
                return result;
            }
        }

        /// <summary>Keeps the uploaded entries for the transaction's commit.</summary>
        public ServiceResult Upload(ProjectId pid, SyncId syncid, Dictionary<string, DifferenceInfo> dicDifferenceInfo)
        {
            lock (FileSyncLock)
            {
                SyncLocation location;
                SyncTransaction transaction;
                ServiceResult result = this.InTransaction(pid, syncid, out location, out transaction);
                if (result.Succeeded)
                {
                    transaction.Changes.AddRange(dicDifferenceInfo.Values);
                }
                return result;
            }
        }

        /// <summary>The stored entries asked for, with their content.</summary>
        public ServiceResult Download(ProjectId pid, SyncId syncid, Dictionary<string, DifferenceInfo> specifiedRecordInformations, out Dictionary<string, DifferenceInfo> readDwounloadData)
        {
            readDwounloadData = null;
            lock (FileSyncLock)
            {
                SyncLocation location;
                SyncTransaction transaction;
                ServiceResult result = this.InTransaction(pid, syncid, out location, out transaction);
                if (!result.Succeeded)
                {
                    return result;
                }
                Dictionary<string, DifferenceInfo> index = Data.ReadSyncIndex(pid.Id, syncid.Id);
                var read = new Dictionary<string, DifferenceInfo>();
                foreach (KeyValuePair<string, DifferenceInfo> asked in specifiedRecordInformations)
                {
                    string key = Path.Combine(asked.Value.filePath, asked.Value.fileName);
                    DifferenceInfo stored;
                    if (!index.TryGetValue(key, out stored))
                    {
                        return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_DATA_NOTFOUND, "Not stored: {0}", key);
                    }
                    string data = Data.SyncDataPath(pid.Id, syncid.Id, key);
                    stored.fileData = File.Exists(data) ? File.ReadAllBytes(data) : null;
                    read.Add(asked.Key, stored);
                }
                readDwounloadData = read;
                return result;
            }
        }

        public ServiceResult GetRegisteredSyncInfoList(ProjectId pid, out IList<SyncInfo> list)
        {
            list = null;
            ServiceResult result = CheckFileSyncProject(pid);
            if (result.Succeeded)
            {
                lock (FileSyncLock)
                {
                    list = Data.ReadSyncLocations(pid.Id).Locations.Select(l => l.Info).ToList();
                }
            }
            return result;
        }

        public ServiceResult CollectedDbInformation(ProjectId pid, SyncId syncid, out SyncAndIndexConfiguration syncAndIndexConfiguration)
        {
            syncAndIndexConfiguration = null;
            lock (FileSyncLock)
            {
                SyncLocations locations;
                SyncLocation location;
                ServiceResult result = FindLocation(pid, syncid, out locations, out location);
                if (result.Succeeded)
                {
                    syncAndIndexConfiguration = new SyncAndIndexConfiguration
                    {
                        syncinfo = location.Info,
                        dicDifferenceInfo = Data.ReadSyncIndex(pid.Id, syncid.Id),
                    };
                }
                return result;
            }
        }

        public ServiceResult TransactionStart(ProjectId pid, SyncId syncid)
        {
            return this.StartTransaction(pid, syncid, true);
        }

        public ServiceResult TransactionStartByAdmin(ProjectId pid, SyncId syncid)
        {
            return this.StartTransaction(pid, syncid, false);
        }

        /// <summary>
        /// Ends this session's transaction on the folder: a commit stores what it holds. Where the
        /// session holds none (already ended, or never started) there is nothing to end.
        /// </summary>
        public ServiceResult TransactionEnd(ProjectId pid, SyncId syncid, Transactionendmode endMode)
        {
            ServiceResult result = CheckFileSyncProject(pid);
            if (!result.Succeeded)
            {
                return result;
            }
            lock (FileSyncLock)
            {
                SyncTransaction transaction;
                string key = TransactionKey(pid, syncid);
                if (!SyncTransactions.TryGetValue(key, out transaction) || transaction.Session != this)
                {
                    return result;
                }
                SyncTransactions.Remove(key);
                if (endMode == Transactionendmode.TRANSACTIONCOMMIT)
                {
                    Commit(pid.Id, syncid.Id, transaction);
                }
                return result;
            }
        }

        private ServiceResult StartTransaction(ProjectId pid, SyncId syncid, bool checkOccupation)
        {
            lock (FileSyncLock)
            {
                SyncLocations locations;
                SyncLocation location;
                ServiceResult result = FindLocation(pid, syncid, out locations, out location);
                if (!result.Succeeded)
                {
                    return result;
                }
                if (checkOccupation && location.Owner != CurrentAccount().Account)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FileSyncAccessViolation, "The folder is {0}'s.", location.Owner);
                }
                string key = TransactionKey(pid, syncid);
                if (SyncTransactions.ContainsKey(key))
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_BUSY_STATE, "The folder is in a transaction.");
                }
                SyncTransactions.Add(key, new SyncTransaction { Session = this });
                return result;
            }
        }

        private static ServiceResult UpdateLastUploadDateTime(ProjectId pid, SyncId syncid, bool checkOccupation)
        {
            lock (FileSyncLock)
            {
                SyncLocations locations;
                SyncLocation location;
                ServiceResult result = FindLocation(pid, syncid, out locations, out location);
                if (!result.Succeeded)
                {
                    return result;
                }
                if (checkOccupation && location.Owner != CurrentAccount().Account)
                {
                    return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FileSyncAccessViolation, "The folder is {0}'s.", location.Owner);
                }
                location.Info.LastUploadDateTime = DateTime.Now;
                Data.WriteSyncLocations(pid.Id, locations);
                return result;
            }
        }

        /// <summary>Stores the transaction's folder change and uploads.</summary>
        private static void Commit(Guid projectId, long syncId, SyncTransaction transaction)
        {
            if (transaction.Update != null)
            {
                SyncLocations locations = Data.ReadSyncLocations(projectId);
                locations.Locations.Single(l => l.Info.SyncId == syncId).Info = transaction.Update;
                Data.WriteSyncLocations(projectId, locations);
            }
            Dictionary<string, DifferenceInfo> index = Data.ReadSyncIndex(projectId, syncId);
            foreach (DifferenceInfo change in transaction.Changes)
            {
                string key = Path.Combine(change.filePath, change.fileName);
                string data = Data.SyncDataPath(projectId, syncId, key);
                if (change.accessmode == accessmode.DELETE)
                {
                    index.Remove(key);
                    File.Delete(data);
                }
                else if (change.accessmode == accessmode.INSERT || change.accessmode == accessmode.UPDATE)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(data));
                    File.WriteAllBytes(data, change.fileData ?? new byte[0]);
                    change.ClearFileData();
                    change.accessmode = accessmode.NOCHANGED;
                    index[key] = change;
                }
            }
            Data.WriteSyncIndex(projectId, syncId, index);
        }

        /// <summary>The folder, where this session holds a transaction on it; refused otherwise.</summary>
        private ServiceResult InTransaction(ProjectId pid, SyncId syncid, out SyncLocation location, out SyncTransaction transaction)
        {
            transaction = null;
            SyncLocations locations;
            ServiceResult result = FindLocation(pid, syncid, out locations, out location);
            if (result.Succeeded && (!SyncTransactions.TryGetValue(TransactionKey(pid, syncid), out transaction) || transaction.Session != this))
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_REQUESTHANDLER_INTERNAL, "No transaction on the folder.");
            }
            return result;
        }

        private static ServiceResult FindLocation(ProjectId pid, SyncId syncid, out SyncLocations locations, out SyncLocation location)
        {
            locations = null;
            location = null;
            ServiceResult result = CheckFileSyncProject(pid);
            if (!result.Succeeded)
            {
                return result;
            }
            locations = Data.ReadSyncLocations(pid.Id);
            location = syncid == null ? null : locations.Locations.FirstOrDefault(l => l.Info.SyncId == syncid.Id);
            if (location == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerInternalFileSyncService.FILESYNC_SYNCID_NOT_REGISTERED, "No such folder.");
            }
            return result;
        }

        /// <summary>Refuses a request without a user or for a project the server does not have.</summary>
        private static ServiceResult CheckFileSyncProject(ProjectId pid)
        {
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (pid == null || !Data.HasProject(pid.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, "No such project.");
            }
            return new ServiceResult();
        }

        private static string TransactionKey(ProjectId pid, SyncId syncid)
        {
            return pid.Id.ToString("D") + "/" + syncid.Id;
        }

        /// <summary>A transaction of one session on one folder.</summary>
        private sealed class SyncTransaction
        {
            public SyncTransaction()
            {
                this.Changes = new List<DifferenceInfo>();
            }

            /// <summary>The session (the service instance) that holds it.</summary>
            public EngineeringServer Session { get; set; }

            /// <summary>The folder as UpdateSyncLocation leaves it; null where it is not changed.</summary>
            public SyncInfo Update { get; set; }

            /// <summary>The uploaded entries, in order.</summary>
            public List<DifferenceInfo> Changes { get; set; }
        }
    }
}
