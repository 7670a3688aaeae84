using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// The property formatters by IO module type. Each type named in the layout of the IO module
    /// tables (the types with a detail table of their own) gets the text formatter; a module type
    /// not registered here is not supported.
    /// </summary>
    public class IOMPropertyFormatterHolder : IIOMPropertyFormatterHolder
    {
        private readonly Dictionary<string, IIOMPropertyFormatter> formatters = new Dictionary<string, IIOMPropertyFormatter>();

        public IOMPropertyFormatterHolder()
            : this(new[] { "ALR1X1", "ALE111", "PROFINET" })
        {
        }

        public IOMPropertyFormatterHolder(IEnumerable<string> moduleTypes)
        {
            var formatter = new IOMPropertyTextFormatter();
            foreach (var moduleType in moduleTypes)
            {
                this.formatters[moduleType] = formatter;
            }
        }

        public IDictionary<string, IIOMPropertyFormatter> IOMPropertyFormatterDictionary
        {
            get { return this.formatters; }
        }
    }
}
