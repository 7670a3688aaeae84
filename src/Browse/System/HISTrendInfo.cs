using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The HIS trend info class.
    /// </summary>
    public class HISTrendInfo : IHISTrendInfo {

        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// The related urp property.
        /// </summary>
        /// <value>
        /// The related urp.
        /// </value>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="HISTrendInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="relatedUrp">The related URP.</param>
        public HISTrendInfo(string name, Urp relatedUrp) {
            // Nothing is validated; a null name breaks Equals and GetHashCode later.
            Name = name;
            RelatedUrp = relatedUrp;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            HISTrendInfo hisInfo = obj as HISTrendInfo;
            if (hisInfo == null) {
                return false;
            }

            // Trends are equal by name only; RelatedUrp is ignored. A null Name throws
            // NullReferenceException.
            return Name.Equals(hisInfo.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            // Hashes on Name only, consistent with Equals.
            return Name.GetHashCode();
        }
    }
}
