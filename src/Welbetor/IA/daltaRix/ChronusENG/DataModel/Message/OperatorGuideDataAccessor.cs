using System;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Reads the FCS operator guide message file. Its record carries nothing the engineered handlers use, so the
    /// file is read to its end and a record stands for it; an unreadable stream throws.
    /// </summary>
    public class OperatorGuideDataAccessor : IOperatorGuideDataAccessor
    {
        public OperatorGuideData Read(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            stream.CopyTo(Stream.Null);
            return new OperatorGuideData();
        }
    }
}
