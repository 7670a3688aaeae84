using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Switch
{
    /// <summary>
    /// Reads FCS soft switch definition files.
    /// </summary>
    public interface ISwitchAccessor
    {
        /// <summary>
        /// Reads the soft switch definitions from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The definitions read.</returns>
        SoftSwitchData Load(Stream stream);
    }
}
