using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute
{
    /// <summary>
    /// Alarm status an alarm attribute row belongs to. Two statuses are equal when their texts are
    /// equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class AlarmStatus
    {
        [DataMember]
        public string Status { get; private set; }

        public AlarmStatus(string status)
        {
            this.Status = status;
        }

        public override bool Equals(object obj)
        {
            AlarmStatus other = obj as AlarmStatus;
            return other != null && string.Equals(this.Status, other.Status);
        }

        public override int GetHashCode()
        {
            return this.Status == null ? 0 : this.Status.GetHashCode();
        }

        public override string ToString()
        {
            return this.Status;
        }
    }
}
