using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a modpack by its number. The string form is the plain number, as the change set
    /// property that records the modpack holds it.
    /// </summary>
    [DataContract]
    public class ModpackId
    {
        [DataMember]
        public ulong Id { get; private set; }

        public ModpackId(ulong id)
        {
            this.Id = id;
        }

        public override bool Equals(object obj)
        {
            ModpackId other = obj as ModpackId;
            return other != null && this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return this.Id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
