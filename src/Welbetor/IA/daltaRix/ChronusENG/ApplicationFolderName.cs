using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of an application folder. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class ApplicationFolderName
    {
        [DataMember]
        public string Name { get; private set; }

        public ApplicationFolderName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            ApplicationFolderName other = obj as ApplicationFolderName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
