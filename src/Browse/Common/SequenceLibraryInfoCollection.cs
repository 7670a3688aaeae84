using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    /// <summary>
    ///     Defines the collection to store the sequence library infomation.
    /// </summary>
    public class SequenceLibraryInfoCollection : ISequenceLibraryInfoCollection
    {
        /// <summary>
        ///     Gets a sequence library info list.
        /// </summary>
        public IEnumerable<SequenceLibraryInfo> SequenceLibraryList { get; private set; }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><paramref name="sequenceLibraryList" /> is null.</exception>
        public SequenceLibraryInfoCollection( IEnumerable<SequenceLibraryInfo> sequenceLibraryList )
        {
            // The sequence is stored without being enumerated or copied, so a lazy sequence is
            // evaluated again every time SequenceLibraryList is enumerated.
            sequenceLibraryList.CheckNull( "sequenceLibraryList" );

            this.SequenceLibraryList = sequenceLibraryList;
        }
    }
}
