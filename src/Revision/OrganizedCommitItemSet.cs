using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines an organized set of items for commit.
    /// </summary>
    public class OrganizedCommitItemSet : IOrganizedCommitItemSet
    {
        /// <summary>
        /// Gets a grouping organized set of files for browse.
        /// </summary>
        public IChangedFileSetGroup Browse { get; private set; }

        /// <summary>
        /// Gets an organized set of files for engineered.
        /// </summary>
        public IEngineeredChangeSet Engineered { get; private set; }

        /// <summary>
        /// Initalizes a new instance of the OrganizedCommitItemSet calss.
        /// </summary>
        /// <param name="browse">An organized set of files for browsing.</param>
        /// <param name="engineered">An organized set of files for engineered.</param>
        public OrganizedCommitItemSet(IChangedFileSetGroup browse, IEngineeredChangeSet engineered)
        {
            // Both sets are required, so consumers can read Browse and Engineered without checking
            // for null.
            if (browse == null)
            {
                throw new ArgumentNullException("browse");
            }

            if (engineered == null)
            {
                throw new ArgumentNullException("engineered");
            }

            this.Browse = browse;
            this.Engineered = engineered;
        }
    }
}
