using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads FCS signal event definition files.
    /// </summary>
    public interface ISignalEventAccessor
    {
        /// <summary>
        /// Reads the signal event definitions from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The definitions read.</returns>
        SignalEventData Load(Stream stream);
    }
}
