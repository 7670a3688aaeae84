using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.TP
{
    /// <summary>
    /// Reads the tuning parameters of a module's tuning parameter file:
    /// &lt;TuningParameters&gt;&lt;TuningParameter&gt;&lt;TagID&gt;1&lt;/TagID&gt;&lt;DataItem&gt;SH&lt;/DataItem&gt;...
    /// &lt;/TuningParameter&gt;...&lt;/TuningParameters&gt;, one element per property.
    /// </summary>
    public class TuningParameterReader
    {
        private static readonly XmlSerializer Serializer =
            new XmlSerializer(typeof(List<TuningParameter>), new XmlRootAttribute("TuningParameters"));

        public IEnumerable<TuningParameter> ReadTuningParameters(Stream stream)
        {
            if (stream == null) { throw new ArgumentNullException("stream"); }
            return (List<TuningParameter>)Serializer.Deserialize(stream);
        }
    }
}
