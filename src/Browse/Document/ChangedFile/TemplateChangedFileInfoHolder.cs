using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     <para>Contains the information of changed files relating with template document.</para>
    /// </summary>
    public class TemplateChangedFileInfoHolder : IChangedFileSet
    {
        private IDictionary<TemplateDocumentId, TemplateChangedFileInfo> id2EntryInfo;

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public TemplateChangedFileInfoHolder()
        {
            this.id2EntryInfo = new Dictionary<TemplateDocumentId, TemplateChangedFileInfo>();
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

            if ( !this.Needs( changedFile ) )
            {
                return;
            }

            // Needs has already ensured a GUID folder directly under
            // BrowseServiceConstants.TemplatesFolderName, so entries for one template share this
            // id.
            TemplateDocumentId id = new TemplateDocumentId( changedFile.Path.GetContainedGuidInPath() );
            if ( !this.id2EntryInfo.ContainsKey( id ) )
            {
                this.id2EntryInfo[id] = new TemplateChangedFileInfo( id );
            }

            this.id2EntryInfo[id].Register( changedFile );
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
            // regulation about changedFile must be registered as template document related thing.
            if ( !changedFile.Path.IndicatesTemplateDocument()
                 || !changedFile.Path.ContainsGuidFolderSetDirectlyUnder( BrowseServiceConstants.TemplatesFolderName ) )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Gets the enumerable collection of TemplateChangedFileInfo.
        /// </summary>
        /// <param name="changeType">Specifies ChangeActionType of TemplateChangedFileInfo to enumerates.</param>
        /// <returns>
        ///     <para>The enumerable collection of TemplateChangedFileInfo.</para>
        /// </returns>
        public IEnumerable<TemplateChangedFileInfo> GetEntryInfos( ChangeActionType changeType )
        {
            // This is deferred and is evaluated again on each enumeration, so it reflects
            // registrations made after the call.
            return this.id2EntryInfo.Values.Where( entryInfo => entryInfo.GetChangeType() == changeType );
        }
    }
}
