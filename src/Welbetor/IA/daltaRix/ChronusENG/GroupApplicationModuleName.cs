using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a group application module. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class GroupApplicationModuleName
    {
        [DataMember]
        public string Name { get; private set; }

        public GroupApplicationModuleName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            GroupApplicationModuleName other = obj as GroupApplicationModuleName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
