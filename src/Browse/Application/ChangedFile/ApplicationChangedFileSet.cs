using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// Repreents set of changed files of application.
    /// </summary>
    public class ApplicationChangedFileSet : IApplicationChangedFileSet
    {
        /// <summary>
        /// Gets the value object containing ApplicationFolderChangedFileInfo instances.
        /// </summary>
        public ApplicationFolderChangedFileInfoHolder Folder { get; private set; }

        /// <summary>
        /// Gets the value object containing ApplicationModuleChangedFileInfo instances.
        /// </summary>
        public ApplicationModuleChangedFileInfoHolder Module { get; private set; }

        /// <summary>
        /// Gets the value object containing GroupApplicationModuleChangedFileInfo instances.
        /// </summary>
        public GroupApplicationModuleChangedFileSet GroupModule { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationChangedFileSet"/> class.
        /// </summary>
        public ApplicationChangedFileSet()
        {
            // All three holders exist from construction, so Register never has to create them.
            this.Folder = new ApplicationFolderChangedFileInfoHolder();
            this.Module = new ApplicationModuleChangedFileInfoHolder();
            this.GroupModule = new GroupApplicationModuleChangedFileSet();
        }

        /// <summary>
        /// Registers Changed files to ApplicationChangedFileSet instance.
        /// </summary>
        /// <param name="changedFile">Changed file infomation.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile"/> is null.</exception>
        /// <exception cref="ServiceException">Changed file infomaiton has invalid path.</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // Null is rejected before the path is read.
            if (changedFile == null)
            {
                throw new global::System.ArgumentNullException("changedFile");
            }

            // The checks run in this order and only the first match registers the file. A path
            // that matches none of them is silently ignored.
            if (changedFile.Path.IndicatesApplicationNode())
            {
                this.Folder.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesApplicationModule())
            {
                this.Module.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesGroupApplicationModule())
            {
                this.GroupModule.Register(changedFile);
            }
        }
    }
}
