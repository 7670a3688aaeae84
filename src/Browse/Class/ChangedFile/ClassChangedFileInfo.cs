namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using global::System;
    using global::System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// Class changed file info.
    /// </summary>
    public class ClassChangedFileInfo
    {
        /// <summary>
        /// Only a class module meta file at this exact path depth counts as the module's own meta;
        /// deeper meta files go to the general file list.
        /// </summary>
        private const int DepthClassModuleMetaFile = 7;

        /// <summary>
        /// Map of "FileType" and "list of repository info".
        /// </summary>
        public IDictionary<FileType, List<RepositoryEntryInfo>> FileType2EntryInfo;

        /// <summary>
        /// Holds every non-root-meta file; the attachment and narrative queries scan only this
        /// list.
        /// </summary>
        private IList<RepositoryEntryInfo> files;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassChangedFileInfo" /> class.
        /// </summary>
        /// <param name="id">Class module Id.</param>
        public ClassChangedFileInfo(ClassModuleId id)
        {
            this.Id = id;
            this.files = new List<RepositoryEntryInfo>();
            this.FileType2EntryInfo = new Dictionary<FileType, List<RepositoryEntryInfo>>();
            this.RootFolder = new ChangedFileDictionary<RepositoryEntryInfo>();
            this.MetaFile = new ChangedFileDictionary<RepositoryEntryInfo>();
        }

        /// <summary>
        /// Gets class module Id.
        /// </summary>
        public ClassModuleId Id { get; private set; }

        /// <summary>
        /// Gets changed root folder.
        /// </summary>
        public ChangedFileDictionary<RepositoryEntryInfo> RootFolder { get; private set; }

        /// <summary>
        /// Gets changed meta file.
        /// </summary>
        public ChangedFileDictionary<RepositoryEntryInfo> MetaFile { get; private set; }

        /// <summary>
        /// Register folder to changed folder information.
        /// </summary>
        /// <param name="info">Repository entry info.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="info"/> is null.</exception>
        public void RegisterFolder(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Only the folder named after the module's own ID, compared case-insensitively, counts
            // as the root; other subfolders are dropped silently.
            if (string.Compare(info.Name, this.Id.ToString(), StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return;
            }

            this.RootFolder.Add(info.Action, info);
        }

        /// <summary>
        /// Register file to changed file information.
        /// </summary>
        /// <param name="info">Repository entry info.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="info"/> is null.</exception>
        public void RegisterFile(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            // Every file, including the root meta file, is also indexed by type below, so
            // GetChangedFiles sees both kinds.
            if (info.Path.FileType == FileType.ClassModuleMeta && info.Path.GetDepth() == DepthClassModuleMetaFile)
            {
                this.MetaFile.Add(info.Action, info);
            }
            else
            {
                this.files.Add(info);
            }

            // Creating this member for performance increased.
            this.FileType2EntryInfo.AddForValueList(info.Path.FileType, info);
        }

        /// <summary>
        /// Get changed attachment file names.
        /// </summary>
        /// <param name="actionType">Change action type.</param>
        /// <returns>Changed attachment file names.</returns>
        public IEnumerable<string> GetAttahcmentFileNames(ChangeActionType actionType)
        {
            var result = new List<string>();

            // Linear scan per call; results keep registration order and may contain duplicate
            // names.
            foreach (var eachInfo in this.files)
            {
                if (eachInfo.Action != actionType)
                {
                    continue;
                }

                if (this.IsAttachmentFile(eachInfo))
                {
                    result.Add(eachInfo.Name);
                }
            }

            return result;
        }

        /// <summary>
        /// Get changed narrative file names.
        /// </summary>
        /// <param name="actionType">Change action type.</param>
        /// <returns>Changed narrative file names.</returns>
        public IEnumerable<string> GetNarrativeFileNames(ChangeActionType actionType)
        {
            var result = new List<string>();

            foreach (var eachInfo in this.files)
            {
                if (eachInfo.Action != actionType)
                {
                    continue;
                }

                if (this.IsNarrativeFile(eachInfo))
                {
                    result.Add(eachInfo.Name);
                }
            }

            return result;
        }

        /// <summary>
        ///  Determines whether a specified entry of repository is attachment file(include narrative file) of a class module.
        /// </summary>
        /// <param name="entryInfo">Information of an entry in a repository.</param>
        /// <returns>
        ///  True indicates that <paramref name="entryInfo"/> is attachment file of a class module.
        /// </returns>
        private bool IsAttachmentFile(RepositoryEntryInfo entryInfo)
        {
            // The Attachment.xml index file is excluded; narrative files under an Attachment
            // parent do not match, since the parent name must be exactly Attachment.
            return entryInfo.NodeKind == NodeKind.File &&
                   entryInfo.Path.GetParent().FileName == "Attachment" &&
                   entryInfo.Name != "Attachment.xml";
        }

        /// <summary>
        ///  Determines whether a specified entry of repository is narrative file of a class module.
        /// </summary>
        /// <param name="entryInfo">Information of an entry in a repository.</param>
        /// <returns>
        ///  True indicates that <paramref name="entryInfo"/> is narrative file of a class module.
        /// </returns>
        private bool IsNarrativeFile(RepositoryEntryInfo entryInfo)
        {
            // Contains, not EndsWith: any name containing ".docx" anywhere passes, and the
            // comparison is case-sensitive.
            return entryInfo.NodeKind == NodeKind.File &&
                   entryInfo.Path.GetParent().FileName == "Narrative" &&
                   entryInfo.Name != "Narrative.xml" &&
                   entryInfo.Name.Contains(".docx");
        }
    }
}
