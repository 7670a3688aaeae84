/*
 * Keeps parameters by name in a dictionary and also keeps a list that records each name in the
 * order it was first set. Keys therefore lists the names in that order.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition
{
    /// <summary>
    /// The parameters of one IO module by name, in the order they were set.
    /// </summary>
    public class IOMPropertyParameterDictionary : IIOMPropertyParameterDictionary
    {
        private readonly Dictionary<string, object> parameters;
        /// <summary>
        /// This list is the only record of insertion order, and every new key is added to it.
        /// </summary>
        private readonly List<string> keys = new List<string>();

        public IOMPropertyParameterDictionary()
        {
            this.parameters = new Dictionary<string, object>();
        }

        public IOMPropertyParameterDictionary(IDictionary<string, object> parameters)
            : this()
        {
            foreach (var pair in parameters)
            {
                this[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException.
        /// </summary>
        public object this[string key]
        {
            get { return this.parameters[key]; }
            set
            {
                // Only a new name is added to the list, so setting an existing name again keeps
                // its position.
                if (!this.parameters.ContainsKey(key))
                {
                    this.keys.Add(key);
                }
                this.parameters[key] = value;
            }
        }

        public ICollection<string> Keys
        {
            // This is a read-only view of the live list. Names set later still show up in it, and
            // trying to add through it throws NotSupportedException.
            get { return this.keys.AsReadOnly(); }
        }

        public bool ContainKey(string key)
        {
            return this.parameters.ContainsKey(key);
        }
    }
}
