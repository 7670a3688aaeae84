using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of an IO tag. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class IOTagName
    {
        [DataMember]
        public string Name { get; private set; }

        public IOTagName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            IOTagName other = obj as IOTagName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
