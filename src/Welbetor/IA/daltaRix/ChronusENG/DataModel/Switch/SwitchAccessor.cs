using System;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Switch
{
    /// <summary>
    /// Reads the FCS soft switch file. Its record carries nothing the engineered handlers use, so the
    /// file is read to its end and a record stands for it; an unreadable stream throws.
    /// </summary>
    public class SwitchAccessor : ISwitchAccessor
    {
        public SoftSwitchData Load(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            stream.CopyTo(Stream.Null);
            return new SoftSwitchData();
        }
    }
}
