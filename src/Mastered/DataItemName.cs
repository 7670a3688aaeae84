using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// The name of the mastered data item.
    /// </summary>
    [DataContract]
    public class DataItemName
    {
        /// <summary>
        /// Name of mastered data item.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name of mastered data item.</param>
        public DataItemName(string name)
        {
            // The name is stored as given, with no check for null.
            Name = name;
        }

        /// <summary>
        /// Current instance has empty name.
        /// </summary>
        public bool IsEmpty()
        {
            // Compares against the empty string by value. A null name does not count as empty.
            return Name == string.Empty;
        }

        /// <summary>
        /// Empty mastered data item name.
        /// </summary>
        public static readonly DataItemName Empty = new DataItemName(string.Empty);
    }
}
