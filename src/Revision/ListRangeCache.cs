/*
 * Serializable record of a list range that keeps its start and end as change-set ids plus the
 * limit, and can rebuild an SvnRevisionRange from them.
 */
using System;
using System.Runtime.Serialization;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    [DataContract]
    public class ListRangeCache : IEquatable<ListRangeCache>
    {
        [DataMember]
        public ChangeSetId RangeStart { get; private set; }

        [DataMember]
        public ChangeSetId RangeEnd { get; private set; }

        [DataMember]
        public int Limit { get; private set; }

        /// <summary>
        /// A new ListRange is built from the stored values on every read, so no SharpSvn object is
        /// serialized.
        /// </summary>
        public SvnRevisionRange SvnRevisionRange
        {
            get
            {
                return new ListRange(this.RangeStart, this.RangeEnd, this.Limit).Range;
            }
        }

        public ListRangeCache(ListRange listRange)
        {
            ArgumentChecker.CheckNull(listRange, "listRange");

            // Head becomes ChangeSetId.Latest. Any other revision becomes a ChangeSetId holding
            // its number.
            this.RangeStart = Convert(listRange.Range.StartRevision);
            this.RangeEnd = Convert(listRange.Range.EndRevision);
            this.Limit = listRange.Limit;
        }

        /// <summary>
        /// Two caches are equal when start, end and limit all match.
        /// </summary>
        public bool Equals(ListRangeCache other)
        {
            if (Equals(this.RangeStart, other.RangeStart) == false)
            {
                return false;
            }

            if (Equals(this.RangeEnd, other.RangeEnd) == false)
            {
                return false;
            }

            return this.Limit == other.Limit;
        }

        private static ChangeSetId Convert(SvnRevision svnRevision)
        {
            if (svnRevision == SvnRevision.Head)
            {
                return ChangeSetId.Latest;
            }
            else
            {
                return new ChangeSetId(svnRevision.Revision);
            }
        }
    }
}
