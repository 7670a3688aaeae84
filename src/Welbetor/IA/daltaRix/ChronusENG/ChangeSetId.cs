using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a change set by its revision number in the repository. Two ids are equal when
    /// their numbers are equal.
    /// </summary>
    [DataContract]
    public class ChangeSetId
    {
        /// <summary>
        /// The number of the invalid id; it is the number the repository reports for an item
        /// that has no revision, such as a missing one.
        /// </summary>
        private const long InvalidNumber = -1;

        /// <summary>
        /// The number of the latest id. It stands for the newest change set at the time of the
        /// request, so it is above every real revision number.
        /// </summary>
        private const long LatestNumber = long.MaxValue;

        /// <summary>
        /// The latest change set of the repository (HEAD).
        /// </summary>
        public static readonly ChangeSetId Latest = new ChangeSetId(LatestNumber);

        /// <summary>
        /// No change set.
        /// </summary>
        public static readonly ChangeSetId Invalid = new ChangeSetId(InvalidNumber);

        [DataMember]
        private long number;

        public ChangeSetId(long number)
        {
            this.number = number;
        }

        /// <summary>
        /// Determines whether this id names a change set, Latest included: a revision number is
        /// never negative.
        /// </summary>
        public bool IsValid()
        {
            return this.number >= 0;
        }

        /// <summary>
        /// Returns the revision number.
        /// </summary>
        public long ToLong()
        {
            return this.number;
        }

        public static bool operator ==(ChangeSetId lhs, ChangeSetId rhs)
        {
            if (ReferenceEquals(lhs, null))
            {
                return ReferenceEquals(rhs, null);
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(ChangeSetId lhs, ChangeSetId rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            ChangeSetId other = obj as ChangeSetId;
            return !ReferenceEquals(other, null) && this.number == other.number;
        }

        public override int GetHashCode()
        {
            return this.number.GetHashCode();
        }

        public override string ToString()
        {
            return this.number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
