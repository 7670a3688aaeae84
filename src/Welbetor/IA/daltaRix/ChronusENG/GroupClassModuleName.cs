using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a group class module. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class GroupClassModuleName
    {
        [DataMember]
        public string Name { get; private set; }

        public GroupClassModuleName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            GroupClassModuleName other = obj as GroupClassModuleName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
