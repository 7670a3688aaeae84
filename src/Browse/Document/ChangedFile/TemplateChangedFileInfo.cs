using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     <para>Indicates the changed files relating with a template document.</para>
    /// </summary>
    public class TemplateChangedFileInfo
    {
        /// <summary>
        ///     Gets the template document Id.
        /// </summary>
        public TemplateDocumentId Id { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed template document folder.
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the changed template document folder.
        ///     Or, returns null when template document folder has not changed.
        /// </value>
        /// <see cref="HasTemplateFolder" />
        public RepositoryEntryInfo TemplateFolder { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed template document file
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the changed template document file.
        ///     Or, returns null when template document file has not changed.
        /// </value>
        /// <see cref="HasTemplateFile" />
        public RepositoryEntryInfo TemplateFile { get; private set; }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        /// <param name="id">The specified template document Id.</param>
        public TemplateChangedFileInfo( TemplateDocumentId id )
        {
            this.Id = id;
            this.TemplateFolder = null;
            this.TemplateFile = null;
        }

        /// <summary>
        ///     <para>Gets ChangeActionType informing how to change this template document.</para>
        /// </summary>
        /// <returns>ChangeActionType informing how to change this template document.</returns>
        public ChangeActionType GetChangeType()
        {
            // The file's action always wins. A folder that was deleted counts only when the file
            // has no entry, and a folder that was added or modified alone gives None.
            if ( HasTemplateFile() )
            {
                return this.TemplateFile.Action;
            }

            if ( HasTemplateFolder() && this.TemplateFolder.Action == ChangeActionType.Delete )
            {
                return this.TemplateFolder.Action;
            }

            return ChangeActionType.None;
        }

        /// <summary>
        ///     Detect the changed file as about the target template document, then register collects changed file.
        /// </summary>
        /// <param name="changedFile">The specified changed file of repository entry.</param>
        public void Register( RepositoryEntryInfo changedFile )
        {
            // Unlike the FDS info, this method has no null check, so a null changedFile throws
            // NullReferenceException when NodeKind is read. The holder has already rejected null.
            if ( IsTemplateDocumentFile( changedFile ) )
            {
                // A later registration of the same kind replaces the earlier one.
                this.TemplateFile = changedFile;
            }
            else if ( IsTemplateDocumentFolder( changedFile ) )
            {
                this.TemplateFolder = changedFile;
            }
        }

        /// <summary>
        ///     Determines whether the target template document folder has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the target template document folder has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasTemplateFolder()
        {
            return this.TemplateFolder != null;
        }

        /// <summary>
        ///     Determines whether the template document file has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the template document file has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasTemplateFile()
        {
            return this.TemplateFile != null;
        }

        private bool IsTemplateDocumentFile( RepositoryEntryInfo changedFile )
        {
            // The template file is any File with the template extension directly inside a
            // GUID-named folder, so several such files in one folder overwrite each other.
            return changedFile.NodeKind == NodeKind.File
                   // regulation about the relation between template document folder and template document file.
                   && changedFile.Path.GetParent().IndicatesGuidNamedFolder()
                   // regulation about the naming of template document file.
                   && changedFile.Path.HasExtension( BrowseServiceConstants.TemplateDocumentFileExtension );
        }

        private bool IsTemplateDocumentFolder( RepositoryEntryInfo changedFile )
        {
            return changedFile.NodeKind == NodeKind.Directory
                   // reguration about the naming of template document folder.
                   && changedFile.Path.IndicatesGuidNamedFolder();
        }
    }
}
