using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a function whose use the access rights control; equal by number.
    /// </summary>
    [DataContract]
    public class AccessControlFunctionId
    {
        [DataMember]
        public int Id { get; private set; }

        public AccessControlFunctionId(int id)
        {
            this.Id = id;
        }

        public override bool Equals(object obj)
        {
            AccessControlFunctionId other = obj as AccessControlFunctionId;
            return other != null && this.Id == other.Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
