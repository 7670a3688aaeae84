using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads FCS operator guide definition files.
    /// </summary>
    public interface IOperatorGuideDataAccessor
    {
        /// <summary>
        /// Reads the operator guide definitions from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The definitions read.</returns>
        OperatorGuideData Read(Stream stream);
    }
}
