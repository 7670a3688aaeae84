using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     Default implementation of IDocumentChangedFileSet.
    /// </summary>
    public class DocumentChangedFileSet : IDocumentChangedFileSet, IChangedFileSet
    {
        /// <summary>
        ///     Gets the set of template document file changes.
        /// </summary>
        /// <value>The set of template document file changes.</value>
        public TemplateChangedFileInfoHolder Template { get; private set; }

        /// <summary>
        ///     Gets the set of FDS document file changes.
        /// </summary>
        /// <value>The set of FDS document file changes.</value>
        public FDSChangedFileInfoHolder FDS { get; private set; }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public DocumentChangedFileSet()
        {
            this.Template = new TemplateChangedFileInfoHolder();
            this.FDS = new FDSChangedFileInfoHolder();
        }

        /// <summary>
        ///     Register the specified value as changed file.
        /// </summary>
        /// <param name="changedFile">The value to register as changed file.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile" /> is null.</exception>
        public void Register( RepositoryEntryInfo changedFile )
        {
            if ( changedFile == null )
            {
                throw new ArgumentNullException( "changedFile" );
            }

            // Entries other than files and directories, and paths outside both document kinds, are
            // dropped here before any dispatch happens.
            if ( !this.Needs( changedFile ) )
            {
                return;
            }

            // A path counted as a template document goes only to Template, even if it also counts
            // as an FDS document. Template is checked first for that reason.
            if ( changedFile.Path.IndicatesTemplateDocument() )
            {
                this.Template.Register( changedFile );
                return;
            }
            if ( changedFile.Path.IndicatesFDSDocument() )
            {
                this.FDS.Register( changedFile );
            }
        }

        private bool Needs( RepositoryEntryInfo changedFile )
        {
            // Note: NodeKind is checked to check 
            // whether changedFile.Path indicates real thing.
            // For example, when a file is removed, 
            // the parent directory paths to the target 
            // file can be registerred to set of changed entreis.
            // Of cource, these parent directory paths does not indicate real thing.   
            // Hence, NodeKind is chacked to exculude such paths.
            if ( changedFile == null ||
                 ( changedFile.NodeKind != NodeKind.File && changedFile.NodeKind != NodeKind.Directory ) )
            {
                return false;
            }

            if ( changedFile.Path.IndicatesTemplateDocument() || changedFile.Path.IndicatesFDSDocument() )
            {
                return true;
            }

            return false;
        }
    }
}
