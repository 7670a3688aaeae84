using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     <para>Contains the information of changed files relating with FDS documents.</para>
    /// </summary>
    public class FDSChangedFileInfoHolder : IChangedFileSet
    {
        private IDictionary<FDSDocumentId, FDSChangedFileInfo> id2EntryInfo;

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public FDSChangedFileInfoHolder()
        {
            this.id2EntryInfo = new Dictionary<FDSDocumentId, FDSChangedFileInfo>();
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

            // The id comes from the GUID contained in the path. Needs has already required a GUID
            // folder set directly under the FDS folder, so every entry for one document lands in
            // the same FDSChangedFileInfo.
            FDSDocumentId id = new FDSDocumentId( changedFile.Path.GetContainedGuidInPath() );
            if ( !this.id2EntryInfo.ContainsKey( id ) )
            {
                this.id2EntryInfo[id] = new FDSChangedFileInfo( id );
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
            // regulation about changedFile must be registered as FDS document related thing.
            if ( !changedFile.Path.IndicatesFDSDocument()
                 || !changedFile.Path.ContainsGuidFolderSetDirectlyUnder( BrowseServiceConstants.FDSFolderName ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     <para>Gets the enumerable collection of FDSChangedFileInfo.</para>
        /// </summary>
        /// <param name="changeType">Specifies ChangeActionType of FDSChangedFileInfo to enumerates.</param>
        /// <returns>
        ///     <para>The enumerable collection of FDSChangedFileInfo.</para>
        /// </returns>
        public IEnumerable<FDSChangedFileInfo> GetEntryInfos( ChangeActionType changeType )
        {
            // This is deferred LINQ, so GetChangeType is worked out again on each enumeration and
            // reflects registrations made after the call. Passing None returns documents whose
            // registered entries decide no change.
            return this.id2EntryInfo.Values.Where( entryInfo => entryInfo.GetChangeType() == changeType );
        }
    }
}
