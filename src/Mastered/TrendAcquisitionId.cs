using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered {
    /// <summary>
    /// This class indicates the trend acquisition identifier.
    /// </summary>
    [DataContract]
    public class TrendAcquisitionId {
        /// <summary>
        /// The empty identifier.
        /// </summary>
        private const int EmptyId = 0;

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public int Id { get; private set; }

        /// <summary>
        /// Gets the empty identifier.
        /// </summary>
        /// <value>
        /// The empty.
        /// </value>
        public static readonly TrendAcquisitionId Empty = new TrendAcquisitionId(EmptyId);

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendAcquisitionId"/> class.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public TrendAcquisitionId(int id) {
            // Any int is accepted. 0 is the reserved empty value that IsEmpty tests for.
            this.Id = id;
        }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEmpty() {
            // Compares by value, so any instance with Id 0 counts as empty, not only the shared
            // Empty instance.
            return this.Id == EmptyId;
        }
    }
}
