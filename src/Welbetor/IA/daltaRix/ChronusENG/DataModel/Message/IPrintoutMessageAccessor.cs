using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads FCS printout message definition files.
    /// </summary>
    public interface IPrintoutMessageAccessor
    {
        /// <summary>
        /// Reads the printout message definitions from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The definitions read.</returns>
        PrintoutMessageData Load(Stream stream);
    }
}
