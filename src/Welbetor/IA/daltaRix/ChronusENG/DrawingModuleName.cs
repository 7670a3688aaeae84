using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a drawing module. Two names are equal when their texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class DrawingModuleName
    {
        [DataMember]
        public string Name { get; private set; }

        public DrawingModuleName(string name)
        {
            this.Name = name;
        }

        public override bool Equals(object obj)
        {
            DrawingModuleName other = obj as DrawingModuleName;
            return other != null && string.Equals(this.Name, other.Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }
    }
}
