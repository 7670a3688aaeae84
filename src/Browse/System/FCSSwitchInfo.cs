using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The FCS switch info class.
    /// </summary>
    public class FCSSwitchInfo : IFCSSwitchInfo{

        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// The switch type property.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public SwitchType Type { get; private set; }
        /// <summary>
        /// The generation status property.
        /// </summary>
        /// <value>
        /// The generation status.
        /// </value>
        public string GenerationStatus { get; private set; }
        /// <summary>
        /// The related urp property.
        /// </summary>
        /// <value>
        /// The related urp.
        /// </value>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FCSSwitchInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The switch type.</param>
        /// <param name="generationStatus">The generation status.</param>
        /// <param name="relatedUrp">The related URP.</param>
        public FCSSwitchInfo(string name, SwitchType type, string generationStatus, Urp relatedUrp) {
            // Nothing is validated; a null name is accepted here and only fails later in Equals or
            // GetHashCode.
            Name = name;
            Type = type;
            GenerationStatus = generationStatus;
            RelatedUrp = relatedUrp;
        }
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            // The "as" cast means a derived instance with the same name compares equal to this
            // one.
            FCSSwitchInfo fSwInfo = obj as FCSSwitchInfo;
            if (fSwInfo == null) {
                return false;
            }
            // Equality uses the name alone, ordinal and case-sensitive; switches of different
            // SwitchType with one name are treated as duplicates.
            return Name.Equals(fSwInfo.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // Hashes on Name only, consistent with Equals; a null Name throws.
            return Name.GetHashCode();
        }
    }
}
