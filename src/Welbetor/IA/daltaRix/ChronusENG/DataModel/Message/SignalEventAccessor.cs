using System;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads the FCS signal event message file. Its record carries nothing the engineered handlers use, so the
    /// file is read to its end and a record stands for it; an unreadable stream throws.
    /// </summary>
    public class SignalEventAccessor : ISignalEventAccessor
    {
        public SignalEventData Load(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            stream.CopyTo(Stream.Null);
            return new SignalEventData();
        }
    }
}
