using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered {
    /// <summary>
    /// This class indicates the station identifier.
    /// </summary>
    [DataContract]
    public class StationId {
        /// <summary>
        /// The empty id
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
        /// Gets the empty.
        /// </summary>
        /// <value>
        /// The empty.
        /// </value>
        public static readonly StationId Empty = new StationId(EmptyId);
        /// <summary>
        /// Initializes a new instance of the <see cref="StationId"/> class.
        /// </summary>
        /// <param name="stationId">The station identifier.</param>
        public StationId(int stationId) {
            // Any int is accepted. 0 is reserved as the empty value and is what IsEmpty tests for.
            this.Id = stationId;
        }
        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEmpty() {
            // Emptiness is decided by the value alone, so new StationId(0) counts as empty just
            // like StationId.Empty.
            return this.Id == EmptyId;
        }
    }
}
