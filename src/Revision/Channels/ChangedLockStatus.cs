/*
 * Carries the outcome of a lock change on Rpr items: the paths now locked, the UTC time of locking
 * and the paths now unlocked. All three are fixed by the constructor and exposed read-only. The
 * class is serialized as a data contract through its private fields, not its properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// Rpr lock result
    /// </summary>
    [DataContract]
    public class ChangedLockStatus
    {
        /// <summary>
        /// LockedPaths
        /// </summary>
        public IEnumerable<Rpr> LockedPaths
        {
            get
            {
                return lockedPaths_;
            }
        }

        /// <summary>
        /// The explicit Name pins the serialized member name, so renaming the field keeps the wire
        /// format unchanged.
        /// </summary>
        [DataMember( Name = "lockedPaths_" )]
        private IEnumerable<Rpr> lockedPaths_;

        /// <summary>
        /// LockedDateTimeUtc
        /// </summary>
        public DateTime LockedDateTimeUtc
        {
            get
            {
                return lockedDatetimeUtc_;
            }
        }

        /// <summary>
        /// Data contract deserialization does not run a constructor, so after it this field holds
        /// only what the data supplied.
        /// </summary>
        [DataMember( Name = "lockedDatetimeUtc_" )]
        private DateTime lockedDatetimeUtc_;

        /// <summary>
        /// UnlockedPath
        /// </summary>
        public IEnumerable<Rpr> UnlockedPaths
        {
            get
            {
                return unlockedPaths_;
            }
        }

        [DataMember( Name = "unlockedPaths_" )]
        private IEnumerable<Rpr> unlockedPaths_;

        /// <summary>
        /// Is empty?
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Empty only when both sequences have no items. Count() walks a sequence that is
                // not a collection fully on each call, and a null sequence throws here.
                if( LockedPaths.Count() < 1 && UnlockedPaths.Count() < 1 )
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Constraructor
        /// </summary>
        public ChangedLockStatus() : this( new List<Rpr>(), DateTime.MinValue, new List<Rpr>() ) { }

        /// <summary>
        /// Constraructor
        /// </summary>
        public ChangedLockStatus( IEnumerable<Rpr> lockedPaths, DateTime lockedDateTimeUtc, IEnumerable<Rpr> unlockedPaths )
        {
            // The sequences are kept by reference, not copied, so later changes to the caller's
            // collections show through these properties.
            lockedPaths_ = lockedPaths;
            // The parameterless constructor passes DateTime.MinValue here, along with two empty
            // lists.
            lockedDatetimeUtc_ = lockedDateTimeUtc;
            unlockedPaths_ = unlockedPaths;
        }
    }
}
