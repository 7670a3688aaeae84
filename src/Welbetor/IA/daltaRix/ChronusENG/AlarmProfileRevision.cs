/*
 * Holds a serialized long revision number of an alarm profile and makes two instances equal when
 * their numbers match. GetHashCode is built from the same number, so instances that are equal land
 * in the same bucket as dictionary keys.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Revision number of an alarm profile; equal by number.
    /// </summary>
    [DataContract]
    public class AlarmProfileRevision
    {
        [DataMember]
        public long Revision { get; private set; }

        public AlarmProfileRevision(long revision)
        {
            this.Revision = revision;
        }

        public override bool Equals(object obj)
        {
            AlarmProfileRevision other = obj as AlarmProfileRevision;
            // The as cast yields null for null or any other type, so those give false.
            return other != null && this.Revision == other.Revision;
        }

        public override int GetHashCode()
        {
            return this.Revision.GetHashCode();
        }
    }
}
