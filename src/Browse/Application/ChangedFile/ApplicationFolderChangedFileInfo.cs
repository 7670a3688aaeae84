using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// Represents changed-file information on changed files in an application folder.
    /// </summary>
    public class ApplicationFolderChangedFileInfo
    {
        /// <summary>
        /// Gets the ID of an application folder.
        /// </summary>
        public NodeId Id { get; private set; }

        /// <summary>
        /// Gets the change-file information on the changed folder changed in an application folder.
        /// </summary>
        public RepositoryEntryInfo AppFolderFolder { get; private set; }

        /// <summary>
        /// Gets the changed-file information on changed metadata files in an application folder.
        /// </summary>
        public RepositoryEntryInfo AppFolderMetaFile { get; private set; }

        /// <summary>
        /// Initializes an instance of the <see cref="ApplicationFolderChangedFileInfo"/> class.
        /// </summary>
        /// <param name="id">The ID of an application folder.</param>
        public ApplicationFolderChangedFileInfo(NodeId id)
        {
            // Both entries start null until a matching change is registered.
            this.Id = id;
        }

        /// <summary>
        /// Registers a changed file information for a changed folder in the application folder.
        /// </summary>
        /// <param name="info">The <see cref="RepositoryEntryInfo"/> that provides a changed-file information.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is null.</exception>
        public void RegisterFolder(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new global::System.ArgumentNullException("info");
            }

            // A later registration replaces the earlier one, so only the last folder change is
            // kept.
            this.AppFolderFolder = info;
        }

        /// <summary>
        /// Registers a changed file information for a changed file in the application folder.
        /// </summary>
        /// <param name="info">The <see cref="RepositoryEntryInfo"/> that provides a changed-file information.</param>
        /// <exception cref="ArgumentNullException"><paramref name="info"/> is null.</exception>
        public void RegisterFile(RepositoryEntryInfo info)
        {
            if (info == null)
            {
                throw new global::System.ArgumentNullException("info");
            }

            // Only application folder meta files are kept; any other file type is ignored without
            // an error.
            switch (info.Path.FileType)
            {
                case FileType.AppFolderMeta:
                    this.AppFolderMetaFile = info;
                    break;
            }
        }
    }
}
