using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a class folder. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class ClassFolderName
    {
        [DataMember]
        public string Name { get; private set; }

        public ClassFolderName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            ClassFolderName other = obj as ClassFolderName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
