namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile
{
    using global::System;
    using global::System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Dispatches each changed repository entry to the handler registered in the protected tables;
    /// a derived class fills those tables.
    /// </summary>
    public class ChangedFileSetBase : IChangedFileSet
    {
        /// <summary>
        /// The actions to run for changed files, keyed by the FileType.
        /// </summary>
        protected IDictionary<FileType, Action<RepositoryEntryInfo>> fileType2fileInfoAction;

        /// <summary>
        /// The pairs of path conditions and actions to run for changed directories.
        /// </summary>
        protected IList<Tuple<Func<Rpr, bool>, Action<RepositoryEntryInfo>>> directoryRegex2fileInfoAction;

        /// <summary>
        /// Initializes a new instance of the ChangedFileSetBase class.
        /// </summary>
        public ChangedFileSetBase()
        {
            this.fileType2fileInfoAction = new Dictionary<FileType, Action<RepositoryEntryInfo>>();
            this.directoryRegex2fileInfoAction = new List<Tuple<Func<Rpr, bool>, Action<RepositoryEntryInfo>>>();
        }

        /// <summary>
        /// Stores the argument according to FileType or RepositoryPath.
        /// </summary>
        /// <param name="changedFile">The information about changed file or folder existing in repository.</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            ArgumentChecker.CheckNull(changedFile, "changedFile");
            switch (changedFile.NodeKind)
            {
                case NodeKind.File:
                    Action<RepositoryEntryInfo> fileInfo;
                    // A file whose type has no handler is ignored without error; only one handler
                    // can exist for each file type.
                    if (this.fileType2fileInfoAction.TryGetValue(changedFile.Path.FileType, out fileInfo))
                    {
                        fileInfo(changedFile);
                    }

                    break;
                case NodeKind.Directory:
                    // Conditions are tried in list order and only the first match runs, so
                    // registration order decides the winner when paths overlap.
                    foreach (var regExAction in this.directoryRegex2fileInfoAction)
                    {
                        if (regExAction.Item1(changedFile.Path))
                        {
                            regExAction.Item2(changedFile);
                            return;
                        }
                    }

                    break;
                default:
                    break;
            }
        }
    }
}
