using System.Collections.Generic;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile
{
    /// <summary>
    /// Reads the alarm profiles of an alarm profile file.
    /// </summary>
    public interface IAlarmProfileReader
    {
        /// <summary>
        /// Reads the alarm profiles from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The alarm profiles.</returns>
        IEnumerable<AlarmProfile> GetAlarmProfiles(Stream stream);
    }
}
