using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    /// <summary>
    ///     <para>Contains the changed paragraph files relating with a FDS document.</para>
    /// </summary>
    public class FDSParagraphChangedFileInfoHolder
    {
        private IDictionary<ChangeActionType, IList<RepositoryEntryInfo>> actionType2Paragraphs;

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public FDSParagraphChangedFileInfoHolder()
        {
            // Like FDSChangedFileInfo, every enum value gets its own list in advance, so lookups
            // by action never miss.
            this.actionType2Paragraphs = new Dictionary<ChangeActionType, IList<RepositoryEntryInfo>>();
            foreach ( ChangeActionType action in Enum.GetValues( typeof( ChangeActionType ) ) )
            {
                this.actionType2Paragraphs[action] = new List<RepositoryEntryInfo>();
            }
        }

        /// <summary>
        ///     Registers a changed paragraph file.
        /// </summary>
        /// <param name="entryInfo">The specified changed paragraph file.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="entryInfo" /> is null.</exception>
        public void Register( RepositoryEntryInfo entryInfo )
        {
            if ( entryInfo == null )
            {
                throw new ArgumentNullException( "entryInfo" );
            }

            // Duplicate entries are kept. Each entry is added to the list for its own Action.
            this.actionType2Paragraphs[entryInfo.Action].Add( entryInfo );
        }

        /// <summary>
        ///     Gets the registered paragraph files of entryInfo.
        /// </summary>
        /// <param name="type">The ChangActionType of returned changed paragraph files.</param>
        /// <returns>
        ///     The registered paragraph files by type argument.
        /// </returns>
        public IEnumerable<RepositoryEntryInfo> GetEntryInfos( ChangeActionType type )
        {
            return this.actionType2Paragraphs[type];
        }

        /// <summary>
        ///     Gets the paragraph document filenames of changed files.
        /// </summary>
        /// <returns>
        ///     A sequence containing the paragraph document filenames of changed files.
        ///     Or, returns the empty sequence if the sequence does not contains any paragraph documents filenames.
        /// </returns>
        public IEnumerable<string> GetParagraphFileNames()
        {
            // Names from all actions are concatenated. The order follows the dictionary's
            // enumeration order and is not guaranteed.
            List<string> fileNames = new List<string>();
            foreach ( IList<RepositoryEntryInfo> changes in this.actionType2Paragraphs.Values )
            {
                foreach ( RepositoryEntryInfo entryInfo in changes )
                {
                    fileNames.Add( entryInfo.Name );
                }
            }

            return fileNames;
        }

        /// <summary>
        ///     Determines whether exists the changed paragraph document file.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if exists the changed paragraph document file; otherwise, returns <c>false</c>.
        /// </returns>
        public bool HasParagraphFile()
        {
            foreach ( var changedFiles in this.actionType2Paragraphs.Values )
            {
                if ( changedFiles.Count > 0 )
                {
                    return true;
                }
            }

            return false;
        }
    }
}
