using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a station, such as FCS0101; it is also the station's folder name. Two names are
    /// equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class StationName
    {
        /// <summary>
        /// The empty name, for no particular station.
        /// </summary>
        public static readonly StationName Empty = new StationName(string.Empty);

        [DataMember]
        public string Name { get; private set; }

        public StationName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            StationName other = obj as StationName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }

        /// <summary>
        /// Returns the name itself, so it can stand as a folder name in a path.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
