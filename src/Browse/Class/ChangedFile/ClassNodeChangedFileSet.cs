namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using static Welbetor.IA.daltaRix.ChronusENG.Services.PathPattern;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// Class node changed file set.
    /// </summary>
    public class ClassNodeChangedFileSet : IChangedFileSet
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassNodeChangedFileSet" /> class.
        /// </summary>
        public ClassNodeChangedFileSet()
        {
            this.ClassFolderMetaFiles = new ChangedFileDictionary<ClassNodeChangedFileInfo>();
            this.ClassNodeIdFolders = new ChangedFileDictionary<ClassNodeChangedFileInfo>();
            this.ChangedClassNodeIds = new ChangedFileDictionary<ClassNodeId>();
        }

        /// <summary>
        /// Gets class folder meta files.
        /// </summary>
        public ChangedFileDictionary<ClassNodeChangedFileInfo> ClassFolderMetaFiles { get; private set; }

        /// <summary>
        /// Gets class node ID folders.
        /// </summary>
        public ChangedFileDictionary<ClassNodeChangedFileInfo> ClassNodeIdFolders { get; private set; }

        /// <summary>
        /// Gets class module IDs.
        /// </summary>
        public ChangedFileDictionary<ClassNodeId> ChangedClassNodeIds { get; private set; }

        /// <summary>
        /// Register changed file.
        /// </summary>
        /// <param name="changedFile">Repository entry info included by changed file.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile"/> is null.</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            ArgumentChecker.CheckNull(changedFile, nameof(changedFile));

            // The ID is computed for every entry, even when neither the file nor the directory
            // branch uses it.
            var classNodeId = new ClassNodeId(changedFile.Path.GetContainedGuidInPath());

            switch (changedFile.NodeKind)
            {
                case Revision.NodeKind.File:
                    // Both checks run independently, so a meta file inside an ID folder is
                    // recorded in both dictionaries.
                    if (changedFile.Path.FolderType == FolderType.ClassNodeId)
                    {
                        // IDs are kept once per action, so several changed files in one node yield
                        // a single entry.
                        this.ChangedClassNodeIds[changedFile.Action].AddIfNotContains(classNodeId);
                    }

                    if (changedFile.Path.FileType == FileType.ClassFolderMeta)
                    {
                        this.ClassFolderMetaFiles.Add(changedFile.Action, new ClassNodeChangedFileInfo(changedFile));
                    }

                    break;
                // Directories are matched by relative path pattern rather than folder type; other
                // node kinds are ignored.
                case Revision.NodeKind.Directory:
                    if (ClassNodeIdFolderPathMatcher.IsMatch(changedFile.Path.RelativePath))
                    {
                        this.ClassNodeIdFolders.Add(changedFile.Action, new ClassNodeChangedFileInfo(changedFile));
                    }

                    break;
            }
        }
    }
}
