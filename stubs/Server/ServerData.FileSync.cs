// Stand-in for the engineering server (see EngineeringServer.cs): the folders registered for file
// sync and what was uploaded from them.
//   DIR/projects/<project id>/filesync/locations.xml           the registered folders (SyncLocations)
//   DIR/projects/<project id>/filesync/<sync id>/index.xml     the files stored for a folder, without
//                                                              their content, by relative path
//   DIR/projects/<project id>/filesync/<sync id>/data/<hash>   a file's content as uploaded (compressed)
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class ServerData
    {
        public string FileSyncFolder(Guid projectId)
        {
            return Path.Combine(this.ProjectFolder(projectId), "filesync");
        }

        internal SyncLocations ReadSyncLocations(Guid projectId)
        {
            return ReadContract<SyncLocations>(Path.Combine(this.FileSyncFolder(projectId), "locations.xml"));
        }

        internal void WriteSyncLocations(Guid projectId, SyncLocations locations)
        {
            WriteContract(Path.Combine(this.FileSyncFolder(projectId), "locations.xml"), locations);
        }

        /// <summary>The files stored for a folder, by relative path (file path and name combined).</summary>
        internal Dictionary<string, DifferenceInfo> ReadSyncIndex(Guid projectId, long syncId)
        {
            return ReadContract<Dictionary<string, DifferenceInfo>>(Path.Combine(this.SyncStore(projectId, syncId), "index.xml"));
        }

        internal void WriteSyncIndex(Guid projectId, long syncId, Dictionary<string, DifferenceInfo> index)
        {
            WriteContract(Path.Combine(this.SyncStore(projectId, syncId), "index.xml"), index);
        }

        /// <summary>The file holding the content stored under the relative path.</summary>
        internal string SyncDataPath(Guid projectId, long syncId, string key)
        {
            using (SHA1 sha = SHA1.Create())
            {
                string name = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(key))).Replace("-", string.Empty);
                return Path.Combine(this.SyncStore(projectId, syncId), "data", name);
            }
        }

        internal void DeleteSyncStore(Guid projectId, long syncId)
        {
            if (Directory.Exists(this.SyncStore(projectId, syncId)))
            {
                Directory.Delete(this.SyncStore(projectId, syncId), true);
            }
        }

        private string SyncStore(Guid projectId, long syncId)
        {
            return Path.Combine(this.FileSyncFolder(projectId), syncId.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <summary>The folders registered for file sync in a project.</summary>
    [DataContract]
    internal class SyncLocations
    {
        public SyncLocations()
        {
            this.Locations = new List<SyncLocation>();
        }

        /// <summary>The last sync id given out; ids are not given twice.</summary>
        [DataMember]
        public long LastId { get; set; }

        [DataMember]
        public List<SyncLocation> Locations { get; set; }
    }

    /// <summary>A registered folder and the user who registered it.</summary>
    [DataContract]
    internal class SyncLocation
    {
        [DataMember]
        public SyncInfo Info { get; set; }

        [DataMember]
        public string Owner { get; set; }
    }
}
