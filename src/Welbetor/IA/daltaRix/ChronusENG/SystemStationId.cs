/*
 * Keys a station by its system project id and its station name together; both are data members,
 * and equality and hashing use both parts, so instances can serve as dictionary or set keys.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a station by its system project and its name; equal when both are equal.
    /// </summary>
    [DataContract]
    public class SystemStationId
    {
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        [DataMember]
        public StationName StationName { get; private set; }

        public SystemStationId(SystemProjectId systemProjectId, StationName stationName)
        {
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
        }

        public override bool Equals(object obj)
        {
            SystemStationId other = obj as SystemStationId;
            // Static object.Equals counts two null parts as equal and otherwise calls the part's
            // own Equals.
            return other != null
                && Equals(this.SystemProjectId, other.SystemProjectId)
                && Equals(this.StationName, other.StationName);
        }

        public override int GetHashCode()
        {
            // XOR of both parts' hashes, with 0 for a null part.
            return (this.SystemProjectId == null ? 0 : this.SystemProjectId.GetHashCode())
                ^ (this.StationName == null ? 0 : this.StationName.GetHashCode());
        }
    }
}
