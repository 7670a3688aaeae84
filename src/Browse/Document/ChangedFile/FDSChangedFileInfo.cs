using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     <para>Indicates the changed files relating with a FDS document.</para>
    /// </summary>
    public class FDSChangedFileInfo
    {
        private IDictionary<ChangeActionType, IList<string>> action2ParagraphFileNames;

        /// <summary>
        ///     Gets the FDS document Id.
        /// </summary>
        public FDSDocumentId Id { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed FDS document folder.
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the changed FDS document folder.
        ///     Or, returns null when FDS document folder has not changed.
        /// </value>
        /// <see cref="HasFDSFolder" />
        public RepositoryEntryInfo FDSFolder { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed FDS property document file
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the changed FDS property document file.
        ///     Or, returns null when property document file has not changed.
        /// </value>
        /// <see cref="HasPropertyFile" />
        public RepositoryEntryInfo PropertyFile { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed FDS layout document file
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the changed layout document file.
        ///     Or, returns null when layout document file has not changed.
        /// </value>
        /// <see cref="HasLayoutFile" />
        public RepositoryEntryInfo LayoutFile { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the changed FDS generated document file
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the FDS generated document file.
        ///     Or, returns null when FDS generated document file has not changed.
        /// </value>
        /// <see cref="HasGeneratedDocumentFile" />
        public RepositoryEntryInfo GeneratedDocumentFile { get; private set; }

        /// <summary>
        ///     Gets the RepositoryEntryInfo relating with the paragraph documents folder contained by the target FDS document folder.
        /// </summary>
        /// <value>
        ///     The RepositoryEntryInfo relating with the paragraph documents folder.
        ///     Or, returns null when paragraph documents folder under target FDS document folder has not changed.
        /// </value>
        /// <see cref="HasParagraphsFolder" />
        public RepositoryEntryInfo ParagraphsFolder { get; private set; }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        /// <param name="id">The specified FDS document Id.</param>
        public FDSChangedFileInfo( FDSDocumentId id )
        {
            this.Id = id;

            // Every ChangeActionType value gets its own empty list up front, so the indexer used
            // by Register and GetParagraphFiles never throws KeyNotFoundException for a defined
            // enum value.
            this.action2ParagraphFileNames = new Dictionary<ChangeActionType, IList<string>>();
            foreach ( ChangeActionType action in Enum.GetValues( typeof( ChangeActionType ) ) )
            {
                this.action2ParagraphFileNames[action] = new List<string>();
            }
        }

        /// <summary>
        ///     Detect the changed file as about the target FDS document, then register collects changed file.
        /// </summary>
        /// <param name="changedFile">The specified changed file of repository entry.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="changedFile" /> is null.</exception>
        public void Register( RepositoryEntryInfo changedFile )
        {
            if ( changedFile == null )
            {
                throw new ArgumentNullException( "changedFile" );
            }

            // The order of these checks matters. The folder test comes first and needs a
            // Directory. The property, layout and generated checks all need a File directly under
            // a GUID-named folder, so the generated-document extension test only applies to files
            // that are neither the property file nor the layout file.
            if ( IsFDSDocumentFolder( changedFile ) )
            {
                // A later entry of the same kind overwrites the earlier one, so only the last
                // registered entry of each kind is kept.
                this.FDSFolder = changedFile;
                return;
            }

            if ( IsPropertyFile( changedFile ) )
            {
                this.PropertyFile = changedFile;
                return;
            }

            if ( IsLayoutFile( changedFile ) )
            {
                this.LayoutFile = changedFile;
                return;
            }

            if ( IsGeneratedDocumentFile( changedFile ) )
            {
                this.GeneratedDocumentFile = changedFile;
                return;
            }

            if ( IsParagraphsFolder( changedFile ) )
            {
                this.ParagraphsFolder = changedFile;
                return;
            }

            // A paragraph file must sit in a folder named PathPattern.ParagraphsFolderName whose
            // own parent is GUID-named. Only its name is kept, grouped by its change action, and
            // duplicates are not removed.
            if ( IsParagraphDocumentFile( changedFile ) )
            {
                this.action2ParagraphFileNames[changedFile.Action].Add( changedFile.Name );
            }
        }

        /// <summary>
        ///     Gets ChangeActionType informing how to change this FDS document.
        /// </summary>
        /// <returns>
        ///     ChangeActionType informing how to change this FDS document.
        /// </returns>
        public ChangeActionType GetChangeType()
        {
            // The property file's action wins over everything else. For example, if the property
            // file is Add and the layout file is also changed, the result is Add.
            if ( HasPropertyFile() )
            {
                return this.PropertyFile.Action;
            }
            else if ( HasFDSFolder() && this.FDSFolder.Action == ChangeActionType.Delete )
            {
                return this.FDSFolder.Action;
            }

            // Any change to the layout, the generated document, a paragraph file, or a deleted
            // paragraphs folder counts as Modify of the document. This holds even when those inner
            // entries are themselves Add or Delete.
            if ( HasLayoutFile() || HasGeneratedDocumentFile() || HasParagraphFile()
                 || ( HasParagraphsFolder() && this.ParagraphsFolder.Action == ChangeActionType.Delete ) )
            {
                return ChangeActionType.Modify;
            }

            // None means nothing that was registered decides the change, for example only a
            // paragraphs folder that was added.
            return ChangeActionType.None;
        }

        /// <summary>
        ///     Gets the enumerable collection of changed paragraph files.
        /// </summary>
        /// <param name="action">Specifies the action of paragraph files to get.</param>
        /// <returns>
        ///     The enumerable collection of changed paragraph files.
        /// </returns>
        public IEnumerable<string> GetParagraphFiles( ChangeActionType action )
        {
            // This returns the live internal list, so callers can see and change entries
            // registered later.
            return this.action2ParagraphFileNames[action];
        }

        /// <summary>
        ///     Determines whether the target FDS document folder has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the target FDS document folder has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasFDSFolder()
        {
            return this.FDSFolder != null;
        }

        /// <summary>
        ///     Determines whether the FDS document property file has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the property file has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasPropertyFile()
        {
            return this.PropertyFile != null;
        }

        /// <summary>
        ///     Determines whether the layout document file has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the layout document file has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasLayoutFile()
        {
            return this.LayoutFile != null;
        }

        /// <summary>
        ///     Determines whether the FDS generated document file has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the FDS generated document file has changed; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasGeneratedDocumentFile()
        {
            return this.GeneratedDocumentFile != null;
        }

        /// <summary>
        ///     Determines whether the paragraph documents folder under target FDS document folder has changed.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the paragraph documents folder under target FDS document folder has changed;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasParagraphsFolder()
        {
            return this.ParagraphsFolder != null;
        }

        /// <summary>
        ///     Determines whether exists the changed paragraph document file.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if exists the changed paragraph document file; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasParagraphFile()
        {
            // This returns true if any action's list is non-empty. The lists are created in the
            // constructor, so it returns false only when no paragraph file has been registered.
            foreach ( var files in this.action2ParagraphFileNames.Values )
            {
                if ( files.Count > 0 )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Determines whether the specified changedFile indicates FDS layout document file,
        ///     then returns the determination result.
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if the specified changedFile indicates FDS layout document file;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsLayoutFile( RepositoryEntryInfo changedFile )
        {
            return changedFile.NodeKind == NodeKind.File
                   // regulation about the relation between FDS document folder and layout document file.
                   && changedFile.Path.GetParent().IndicatesGuidNamedFolder()
                   // regulation about the naming of layout document file.
                   && changedFile.Name == PathPattern.LayoutFileName;
        }

        /// <summary>
        ///     Determines whether the specified changedFile indicates FDS property document file,
        ///     then returns the determination result.
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if the specified changedFile indicates FDS property document file;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsPropertyFile( RepositoryEntryInfo changedFile )
        {
            return changedFile.NodeKind == NodeKind.File
                   // regulation about the relation between FDS document folder and property document file.
                   && changedFile.Path.GetParent().IndicatesGuidNamedFolder()
                   // regulation about the naming of property document file.
                   && changedFile.Name == PathPattern.PropertyFileName;
        }

        /// <summary>
        ///     <para>Determines whether the specified changedFile indicates FDS generated document file,</para>
        ///     <para>,then returns the determination result.</para>
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if the specified changedFile indicates FDS generated document file;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsGeneratedDocumentFile( RepositoryEntryInfo changedFile )
        {
            return changedFile.NodeKind == NodeKind.File
                   // regulation about the relation between FDS document folder and generated document file.
                   && changedFile.Path.GetParent().IndicatesGuidNamedFolder()
                   // regulation about the naming of generated document file.
                   && changedFile.Path.HasExtension( BrowseServiceConstants.FDSGeneratedDocumentFileExtension );
        }

        /// <summary>
        ///     Determines whether the specified changedFile indicates FDS document folder,
        ///     then returns the determination result.
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if specified changedFile indicates FDS document folder;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsFDSDocumentFolder( RepositoryEntryInfo changedFile )
        {
            return changedFile.NodeKind == NodeKind.Directory
                   // regulation about the naming of FDS document folder.
                   && changedFile.Path.IndicatesGuidNamedFolder();
        }

        /// <summary>
        ///     Determines whether the specified changedFile indicates paragraph documents folder,
        ///     then returns the determination result.
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if the specified changedFile indicates paragraph documents folder;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsParagraphsFolder( RepositoryEntryInfo changedFile )
        {
            // regulation about the relation between FDS document folder and paragraph documents folder.
            if ( changedFile.NodeKind != NodeKind.Directory || !changedFile.Path.GetParent().IndicatesGuidNamedFolder() )
            {
                return false;
            }

            return changedFile.NodeKind == NodeKind.Directory
                   // regulation about the relation between FDS document folder and paragraph documents folder.
                   && changedFile.Path.GetParent().IndicatesGuidNamedFolder()
                   // regulation about the naming of paragraph documents folder.
                   && changedFile.Name == PathPattern.ParagraphsFolderName;
        }

        /// <summary>
        ///     Determines whether the specified changedFile indicates paragraph document file,
        ///     then returns the determination result.
        /// </summary>
        /// <param name="changedFile">The changed document file to determine its type.</param>
        /// <returns>
        ///     <c>true</c> if the specified changedFile indicates paragraph document file;
        ///     otherwise, returns <c>false</c>.
        /// </returns>
        private static bool IsParagraphDocumentFile( RepositoryEntryInfo changedFile )
        {
            // regulation about the relation between FDS document folder and paragraph document file.
            return changedFile.NodeKind == NodeKind.File
                   // regulation about the relation between paragraph documents folder and paragraph document file.
                   && changedFile.Path.GetParent().GetFileName() == PathPattern.ParagraphsFolderName
                   // regulation about the relation between FDS document folder and paragraph documents folder.
                   && changedFile.Path.GetParent().GetParent().IndicatesGuidNamedFolder();
        }
    }
}
