using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {
    /// <summary>
    /// IO list info
    /// </summary>
    public class IOListInfo : IIOListInfo {
        /// <summary>
        /// The IO list ID property
        /// </summary>
        /// <value>
        /// The IO list ID.
        /// </value>
        public IOListId Id { get; private set; }

        /// <summary>
        /// The name property
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// The related URP property
        /// </summary>
        /// <value>
        /// The related URP.
        /// </value>
        public IIOListUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOListInfo"/> class.
        /// </summary>
        /// <param name="IOListId">IO list ID</param>
        /// <param name="name">Name</param>
        /// <param name="urpSet">The urp set.</param>
        public IOListInfo(IOListId IOListId, string name, IIOListUrpSet urpSet) {
            // Id is the identity used by Equals and GetHashCode, so it must be non-null; the name
            // and URP set take no part in it.
            Id = IOListId;
            Name = name;
            RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is equal to this
        /// instance; false otherwise.
        /// </returns>
        public override bool Equals(object obj) {
            IOListInfo ioListInfo = obj as IOListInfo;
            if (ioListInfo == null) {
                return false;
            }
            // Two lists with the same Id are equal even if their names differ. A null Id throws
            // NullReferenceException.
            return Id.Equals(ioListInfo.Id);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() {
            // Hashes on Id only, consistent with Equals.
            return Id.GetHashCode();
        }
    }
}
