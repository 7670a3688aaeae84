using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// The property formatters by IO module type.
    /// </summary>
    public interface IIOMPropertyFormatterHolder
    {
        IDictionary<string, IIOMPropertyFormatter> IOMPropertyFormatterDictionary { get; }
    }
}
