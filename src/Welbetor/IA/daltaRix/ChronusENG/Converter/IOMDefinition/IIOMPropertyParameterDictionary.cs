using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition
{
    /// <summary>
    /// The parameters of one IO module by name (column name to value).
    /// </summary>
    public interface IIOMPropertyParameterDictionary
    {
        object this[string key] { get; set; }

        ICollection<string> Keys { get; }

        bool ContainKey(string key);
    }
}
