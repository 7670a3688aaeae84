using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The FCS message info class.
    /// </summary>
    public class FCSMessageInfo : IFCSMessageInfo {

        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// The message type property.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public MessageType Type { get; private set; }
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
        /// Initializes a new instance of the <see cref="FCSMessageInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="type">The message type.</param>
        /// <param name="generationStatus">The generation status.</param>
        /// <param name="relatedUrp">Related URP.</param>
        public FCSMessageInfo(string name, MessageType type, string generationStatus, Urp relatedUrp) {
            // No argument is checked here; a null name is accepted but breaks Equals and
            // GetHashCode later.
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
            // The "as" cast lets a derived instance compare equal to a base one with the same
            // name.
            FCSMessageInfo fMsgInfo = obj as FCSMessageInfo;
            if (fMsgInfo == null) {
                return false;
            }
            // Equality ignores Type, GenerationStatus and RelatedUrp, so two messages of different
            // types that share a name count as the same item in sets and dictionaries.
            return Name.Equals(fMsgInfo.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // Hashes on Name only to match Equals; a null Name throws NullReferenceException.
            return Name.GetHashCode();
        }
    }
}
