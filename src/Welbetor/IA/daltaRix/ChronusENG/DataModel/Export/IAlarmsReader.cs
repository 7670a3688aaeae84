using System.Collections.Generic;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmAttribute;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Export
{
    /// <summary>
    /// Reads the alarms of an alarm attribute file.
    /// </summary>
    public interface IAlarmsReader
    {
        /// <summary>
        /// Reads the alarms from a stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>The alarms.</returns>
        IEnumerable<Alarm> ReadAlarmAttributes(Stream stream);
    }
}
