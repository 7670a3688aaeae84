using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a logical (IO) group. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class LogicalGroupName
    {
        [DataMember]
        public string Name { get; private set; }

        public LogicalGroupName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            LogicalGroupName other = obj as LogicalGroupName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
