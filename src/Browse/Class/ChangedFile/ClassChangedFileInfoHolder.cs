/*
 * Groups changed repository entries under class module paths by the module GUID found in each
 * path. The first entry for a module creates one ClassChangedFileInfo, and every file or directory
 * is then handed to that record. The query methods scan every module record and collect entries
 * that match a change action: modules whose root folder changed, one meta file per module, or
 * entries of a given file type. Results are built from the dictionary at call time, so all entries
 * must be registered before querying.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

    /// <summary>
    /// Class including changed file information.
    /// </summary>
    public class ClassChangedFileInfoHolder : IChangedFileSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassChangedFileInfoHolder" /> class.
        /// </summary>
        public ClassChangedFileInfoHolder()
        {
            this.EntryInfos = new Dictionary<ClassModuleId, ClassChangedFileInfo>();
        }

        /// <summary>
        /// Gets changed file information.
        /// </summary>
        public IDictionary<ClassModuleId, ClassChangedFileInfo> EntryInfos { get; private set; }

        /// <summary>
        /// Register changed file.
        /// </summary>
        /// <param name="info">Repository entry info included by changed file.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is <c>null</c>.</exception>
        public void Register(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Paths that do not indicate a class module throw an ArgumentException instead of
            // being skipped, so callers must route only class module paths here.
            if (!info.Path.IndicatesClassModule())
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Invalid rpr. {0}", info.Path.RelativePath));
            }

            var moduleId = new ClassModuleId(info.Path.GetContainedGuidInPath());

            // An empty GUID means no module ID was found in the path. Such entries are dropped
            // here, so no record is created under an empty key.
            if (moduleId.Id == Guid.Empty)
            {
                return;
            }

            // This check runs only for paths with a non-empty GUID, and a false result throws
            // before any module record is created.
            if (!info.Path.InvalidGuidFolderSet())
            {
                throw new ServiceException(
                    ErrorCodeDetailServerInternalBrowseService.IdMisMatchClassModule,
                    string.Format(CultureInfo.InvariantCulture, "Mismatch GUID. (Invalid 2 character of GUID). Rpr = {0}.", info.Path.RelativePath));
            }

            // There is one record per module ID, and later entries for the same module reuse it,
            // so its changes accumulate.
            if (!this.EntryInfos.ContainsKey(moduleId))
            {
                this.EntryInfos.Add(moduleId, new ClassChangedFileInfo(moduleId));
            }

            // Node kinds other than File and Directory match no case and are ignored, but the
            // module record created above stays in the dictionary.
            switch (info.NodeKind)
            {
                case Revision.NodeKind.File:
                    this.EntryInfos[moduleId].RegisterFile(info);
                    break;
                case Revision.NodeKind.Directory:
                    this.EntryInfos[moduleId].RegisterFolder(info);
                    break;
            }
        }

        /// <summary>
        /// Get changed root folders.
        /// </summary>
        /// <param name="action">Change action type.</param>
        /// <returns>Changed root folders.</returns>
        public IEnumerable<ClassChangedFileInfo> GetChangedRootFolders(ChangeActionType action)
        {
            IList<ClassChangedFileInfo> result = new List<ClassChangedFileInfo>();

            // Results follow dictionary enumeration order, which is not guaranteed to match
            // registration order.
            foreach (var each in this.EntryInfos)
            {
                if (each.Value.RootFolder.Exist(action))
                {
                    result.Add(each.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Get changed meta files.
        /// </summary>
        /// <param name="action">Change action type.</param>
        /// <returns>Changed meta files.</returns>
        public IEnumerable<RepositoryEntryInfo> GetChangedMetaFiles(ChangeActionType action)
        {
            IList<RepositoryEntryInfo> result = new List<RepositoryEntryInfo>();

            foreach (var each in this.EntryInfos)
            {
                if (each.Value.MetaFile.Exist(action))
                {
                    // Only the first meta file recorded under the action is returned for each
                    // module; further meta files of that module with the same action are left out.
                    result.Add(each.Value.MetaFile.Get(action).First());
                }
            }

            return result;
        }

        /// <summary>
        /// Get changed files.
        /// </summary>
        /// <param name="fileType">File type.</param>
        /// <param name="actionType">Change action type.</param>
        /// <returns>Changed files.</returns>
        public IEnumerable<RepositoryEntryInfo> GetChangedFiles(FileType fileType, ChangeActionType actionType)
        {
            var result = new List<RepositoryEntryInfo>();

            foreach (var eachClassChangedFileInfo in this.EntryInfos.Values)
            {
                List<RepositoryEntryInfo> tempResult = null;

                // FileType2EntryInfo holds every registered file, meta files included, so this
                // lookup avoids scanning each module's file list, and modules without the type are
                // skipped. For example, two modules that each have one Added and one Deleted file
                // of fileType give two entries for Added.
                if (eachClassChangedFileInfo.FileType2EntryInfo.TryGetValue(fileType, out tempResult))
                {
                    result.AddRange(tempResult.Where(x => x.Action == actionType));
                }
            }

            return result;
        }
    }
}
