using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered {
    /// <summary>
    /// This class indicates the mastered property query conditions.
    /// </summary>
    [DataContract]
    public class PropertyQuery {
        /// <summary>
        /// The empty key identifier.
        /// </summary>
        private const long EmptyKeyId = -1;
        /// <summary>
        /// Gets the system project identifier.
        /// </summary>
        /// <value>
        /// The system project identifier.
        /// </value>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }
        /// <summary>
        /// Gets the name of the station.
        /// </summary>
        /// <value>
        /// The name of the station.
        /// </value>
        [DataMember]
        public StationName StationName { get; private set; }
        /// <summary>
        /// Gets the name of the key.
        /// </summary>
        /// <value>
        /// The name of the key.
        /// </value>
        [DataMember]
        public string KeyName { get; private set; }
        /// <summary>
        /// Gets the key identifier.
        /// </summary>
        /// <value>
        /// The key identifier.
        /// </value>
        [DataMember]
        public long KeyId { get; private set; }
        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <value>
        /// The type of the property.
        /// </value>
        [DataMember]
        public PropertyType PropertyType { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyQuery"/> class with the specified parameter.
        /// </summary>
        /// <param name="systemProjectId">The system project identifier.</param>
        /// <param name="stationName">The station name.</param>
        /// <param name="keyName">The key name.</param>
        /// <param name="propertyType">The property type.</param>
        public PropertyQuery(SystemProjectId systemProjectId, StationName stationName, string keyName, PropertyType propertyType) {
            // A name-based query. KeyId is set to the sentinel -1, so the server can tell it is
            // keyed by name.
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.KeyName = keyName;
            // The -1 sentinel marks that no numeric key is in use.
            this.KeyId = EmptyKeyId;
            this.PropertyType = propertyType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyQuery"/> class with the specified parameter.
        /// </summary>
        /// <param name="systemProjectId">The system project identifier.</param>
        /// <param name="stationName">The station name.</param>
        /// <param name="keyId">The key identifier.</param>
        /// <param name="propertyType">The property type.</param>
        public PropertyQuery(SystemProjectId systemProjectId, StationName stationName, long keyId, PropertyType propertyType) {
            // Note that GetProperty still checks KeyName for the TagElement type. The empty name
            // passes that check only if TagName accepts an empty string.
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            // An id-based query. KeyName is set to empty rather than null, so length checks on
            // KeyName do not throw.
            this.KeyName = string.Empty;
            this.KeyId = keyId;
            this.PropertyType = propertyType;
        }
    }
}
