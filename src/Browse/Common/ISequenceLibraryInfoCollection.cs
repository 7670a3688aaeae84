/*
 * Read-only view of sequence library entries as returned to callers.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    public interface ISequenceLibraryInfoCollection
    {
        IEnumerable<SequenceLibraryInfo> SequenceLibraryList { get; }
    }
}
