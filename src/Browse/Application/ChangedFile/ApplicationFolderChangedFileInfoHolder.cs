using System.Collections.Generic;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// Represents a collection of ApplicationFolderChangedFileInfo objects.
    /// </summary>
    public class ApplicationFolderChangedFileInfoHolder
    {
        /// <summary>
        /// Gets a collection of ApplicationFolderChangedFileInfo.
        /// </summary>
        /// <remarks>
        /// The Key value is ID of a changed folder which is retrieved from RPR of the registered changed file.
        /// </remarks>
        public IDictionary<NodeId, ApplicationFolderChangedFileInfo> EntryInfos { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationFolderChangedFileInfoHolder"/> class.
        /// </summary>
        public ApplicationFolderChangedFileInfoHolder()
        {
            // The dictionary is keyed by folder ID, so all changes under one folder are merged
            // into one entry.
            this.EntryInfos = new Dictionary<NodeId, ApplicationFolderChangedFileInfo>();
        }

        /// <summary>
        /// Registers a file of changed data in the module in <see cref="RepositoryEntryInfo"/>.
        /// </summary>
        /// <param name="info"><see cref="RepositoryEntryInfo"/> of a changed application folder.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is null.</exception>
        /// <exception cref="ArgumentException"><paramref name="info"/> is not changed file in application folder.</exception>
        /// <exception cref="ServiceException">GUID in RPR data mismatch.</exception>
        public void Register(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new global::System.ArgumentNullException("info");
            }
            else if (!info.Path.IndicatesApplicationNode())
            {
                // Paths outside application folders are rejected here and do not end up being
                // ignored.
                throw new global::System.ArgumentException(string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "Invalid rpr. {0}", info.Path.RelativePath));
            }

            var id = new NodeId(info.Path.GetContainedGuidInPath());
            // When no GUID can be found in the path, the result is an empty GUID, and the entry is
            // skipped without an error.
            if (id.Id == global::System.Guid.Empty)
            {
                return;
            }

            // The path must pass this check or a service error with the path is raised; no entry
            // is created in that case.
            if (!info.Path.InvalidGuidFolderSet())
            {
                var errCode = ErrorCodeDetailServerInternalBrowseService.IdMisMatchApplicationNode;
                throw new ServiceException(
                    errCode,
                    string.Format(CultureInfo.InvariantCulture, "Mismatch GUID. (Invalid 2 character of GUID). Rpr = {0}.", info.Path.RelativePath));
            }

            // The folder entry is created on first sight, so later files under the same ID update
            // the existing entry.
            if (!this.EntryInfos.ContainsKey(id))
            {
                this.EntryInfos.Add(id, new ApplicationFolderChangedFileInfo(id));
            }

            // Node kinds other than file or directory are not registered, but the empty entry for
            // the ID still stays in the dictionary.
            switch (info.NodeKind)
            {
                 case NodeKind.File:
                    this.EntryInfos[id].RegisterFile(info);
                    break;
                 case NodeKind.Directory:
                    this.EntryInfos[id].RegisterFolder(info);
                    break;
            }
        }

        /// <summary>
        /// Gets the changed folder that is the root of the application folder that has the change action specified.
        /// </summary>
        /// <param name="action">The <see cref="ChangeActionType"/> to identify which change action to get folder.</param>
        /// <returns>An enumerable collection of the changed folder that relates to the specified change actrion.</returns>
        public IEnumerable<ApplicationFolderChangedFileInfo> GetChangedRootFolders(ChangeActionType action)
        {
            IList<ApplicationFolderChangedFileInfo> targets = new List<ApplicationFolderChangedFileInfo>();

            foreach (var a in this.EntryInfos)
            {
                // Folders with only a meta file change and no folder change are skipped.
                if (a.Value.AppFolderFolder != null && a.Value.AppFolderFolder.Action == action)
                {
                    targets.Add(a.Value);
                }
            }

            // A new list is returned, so callers can change it without affecting the holder.
            return targets;
        }

        /// <summary>
        /// Gets the metafiles that have the change action specified.
        /// </summary>
        /// <param name="type">The <see cref="ChangeActionType"/> to identify which change action to get folder.</param>
        /// <returns>An enumerable collection of the <see cref="RepositoryEntryInfo"/> object that related to the specified change actrion.</returns>
        public IEnumerable<RepositoryEntryInfo> GetChangedMetaFiles(ChangeActionType type)
        {
            IList<RepositoryEntryInfo> targets = new List<RepositoryEntryInfo>();

            foreach (var eachData in this.EntryInfos)
            {
                // Only the last registered meta file of each folder is compared with the requested
                // action.
                if (eachData.Value.AppFolderMetaFile != null && eachData.Value.AppFolderMetaFile.Action == type)
                {
                    targets.Add(eachData.Value.AppFolderMetaFile);
                }
            }

            return targets;
        }
    }
}
