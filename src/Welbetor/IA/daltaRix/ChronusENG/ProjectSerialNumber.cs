using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Serial number of a project, which tells apart projects that share a project id; equal by
    /// number.
    /// </summary>
    [DataContract]
    public class ProjectSerialNumber
    {
        [DataMember]
        public long SerialNumber { get; private set; }

        public ProjectSerialNumber(long serialNumber)
        {
            this.SerialNumber = serialNumber;
        }

        public override bool Equals(object obj)
        {
            ProjectSerialNumber other = obj as ProjectSerialNumber;
            return other != null && this.SerialNumber == other.SerialNumber;
        }

        public override int GetHashCode()
        {
            return this.SerialNumber.GetHashCode();
        }
    }
}
