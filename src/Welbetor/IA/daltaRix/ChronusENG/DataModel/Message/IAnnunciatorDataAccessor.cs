using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads FCS annunciator definition files.
    /// </summary>
    public interface IAnnunciatorDataAccessor
    {
        /// <summary>
        /// Reads the annunciator definitions from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The definitions read.</returns>
        AnnunciatorData Read(Stream stream);
    }
}
