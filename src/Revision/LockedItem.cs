using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines a locked item.
    /// </summary>
    [DataContract]
    public class LockedPath
    {
        /// <summary>
        /// Gets a locked path.
        /// </summary>
        [DataMember(Name = "path_")]
        private Rpr path_;
        /// <summary>
        /// path_ is never null after the constructor. Deserialization does not run the constructor,
        /// so this is not enforced then.
        /// </summary>
        public Rpr Path { get { return path_; } }

        /// <summary>
        /// Gets a flag that means the lock type (normal or light).
        /// </summary>
        [DataMember(Name = "isLightLock_")]
        private bool isLightLock_;
        public bool IsLightLock { get { return isLightLock_; } }

        /// <summary>
        /// Gets a date and time that lock has been performed.
        /// </summary>
        [DataMember(Name = "lockedDateTime_")]
        private DateTime lockedDateTime_;
        public DateTime LockedDateTime { get { return lockedDateTime_; } }

        /// <summary>
        /// Gets the path of project, component, etc. where the lock is done.
        /// </summary>
        [DataMember(Name = "logicalPath_")]
        private string logicalPath_;
        /// <summary>
        /// LogicalPath is the only member that can be changed. It takes part in Equals and
        /// GetHashCode, so changing it while the instance is a key in a hash set or dictionary
        /// leaves it filed under its old hash.
        /// </summary>
        public string LogicalPath { get { return logicalPath_; } set { logicalPath_ = value; } }

        /// <summary>
        /// Initializes a new instance of the LockInformation calss.
        /// </summary>
        /// <param name="path">A path to the locked item.</param>
        /// <param name="isLightLock">The lock type (normal or light).</param>
        /// <param name="lockedDateTime">The date and time that lock has been done.</param>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Wait for needing to use non-static member.")]
        public LockedPath(Rpr path, bool isLightLock, DateTime lockedDateTime)
        {
            // Only path is checked. The other fields are value types or may stay null.
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            this.path_ = path;
            this.isLightLock_ = isLightLock;
            this.lockedDateTime_ = lockedDateTime;
        }

        #region Overrides of Equatable

        /// <summary>
        /// Determines whether or not to it is equal to the instance indicated by obj.
        /// </summary>
        /// <param name="other">An instance to compare with this instance or null.</param>
        /// <returns>True if the instance specified by obj is equal to this instance; false otherwise.</returns>
        public bool Equals(LockedPath other)
        {
            // All four fields must match, including the exact DateTime ticks. DateTime.Equals
            // ignores Kind, so a local and a UTC value with the same ticks count as equal.
            if (other == null) return false;
            if (!object.Equals(path_, other.path_)) return false;
            if (isLightLock_ != other.isLightLock_) return false;
            if (!string.Equals(logicalPath_, other.logicalPath_)) return false;
            return DateTime.Equals(lockedDateTime_, other.lockedDateTime_);
        }

        #endregion Overrides of Equatable

        #region Overrides of Object

        /// <summary>
        /// Determines whether or not to it is equal to the instance indicated by obj.
        /// </summary>
        /// <param name="obj">An instance to compare with this instance or null.</param>
        /// <returns>True if the instance specified by obj is equal to this instance; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as LockedPath;
            return this.Equals(other);
        }

        /// <summary>
        /// Gets hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The anonymous type hashes the same four fields that Equals compares, so equal
            // instances always give equal hash codes.
            return new
            {
                path_,
                isLightLock_,
                lockedDateTime_,
                logicalPath_,
            }.GetHashCode();
        }

        /// <summary>
        /// Gets a string that expresses the state of instance for debug.
        /// </summary>
        /// <returns>A string that expresses the state of instance.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)", Justification = "It does not use any locale-dependent value.")]
        public override string ToString()
        {
            // Uses the invariant culture, so the text is the same on every machine. An unset
            // logical path appears as empty brackets.
            return
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0} ({1}) [{2}] ({3})",
                    this.path_,
                    this.isLightLock_ ? "Light locked" : "Normal locked",
                    this.lockedDateTime_.ToString(CultureInfo.InvariantCulture),
                    this.logicalPath_);
        }

        #endregion Overrides of Object
    }
    
    /// <summary>
    /// Defines a collection of locked items for locker.
    /// </summary>
    [DataContract]
    public class LockerLockedPaths
    {
        /// <summary>
        /// Gets a collection of locked paths.
        /// </summary>
        [DataMember(Name = "paths_")]
        private IEnumerable<LockedPath> paths_;
        /// <summary>
        /// The sequence is stored as passed, without a copy, so a lazy enumerable is re-run on each
        /// read.
        /// </summary>
        public IEnumerable<LockedPath> Paths { get { return paths_; } }

        /// <summary>
        /// Gets a current lock counter.
        /// </summary>
        [DataMember(Name = "lockCount_")]
        private LockCount lockCount_;
        /// <summary>
        /// LockCount is not checked and may be null.
        /// </summary>
        public LockCount LockCount { get { return lockCount_; } }

        /// <summary>
        /// Initializes a new instance of the Locker class.
        /// </summary>
        /// <param name="paths">Locked paths</param>
        /// <param name="lockCount">A server lock condition</param>
        public LockerLockedPaths(IEnumerable<LockedPath> paths, LockCount lockCount)
        {
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }

            this.paths_ = paths;
            this.lockCount_ = lockCount;
        }
    }
    
    /// <summary>
    /// Defines information of counter locked on server.
    /// </summary>
    [DataContract]
    public class LockCount
    {
        /// <summary>
        /// Gets an counter.
        /// </summary>
        [DataMember(Name = "lockCount_")]
        private long lockCount_;

        /// <summary>
        /// Get initial count value.
        /// </summary>
        public const long InitialCount = 1;

        /// <summary>
        /// Kwiwn a counter initial value.
        /// </summary>
        public LockCount()
        {
            // A new counter starts at 1, not 0.
            this.lockCount_ = InitialCount;
        }

        /// <summary>
        /// Get a counter value specified.
        /// </summary>
        /// <param name="lockCount">A lock counter.</param>
        public LockCount(long lockCount)
        {
            // Any value is accepted here, including zero and negative numbers.
            this.lockCount_ = lockCount;
        }

        /// <summary>
        /// Converts to Int64.
        /// </summary>
        /// <returns></returns>
        public long ToLong()
        {
            return this.lockCount_;
        }

        /// <summary>
        /// Increment the count of the lock.
        /// </summary>
        /// <param name="source">A counter.</param>
        /// <returns>A counter it incremented.</returns>
        public static LockCount operator ++(LockCount source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Returns a new instance and leaves the source unchanged. The long addition is
            // unchecked unless the build enables overflow checking, so at long.MaxValue it wraps.
            return new LockCount(source.lockCount_ + 1);
        }

        /// <summary>
		/// Gets the next instance.
        /// If the counter specified is null, this method generates a new counter instance 
		/// using default constructor and returns it.
        /// Otherwise, it returns the instance incremented the count of the instance 
        /// specified to the next.
		/// </summary>
		/// <param name="source">A lock counter.</param>
        /// <returns>Next lock counter.</returns>
        public static LockCount GetNext(LockCount source)
        {
            // A missing counter starts the sequence. For example, GetNext(null) gives 1 and
            // GetNext of a counter holding 5 gives 6.
            if (source == null)
            {
                return new LockCount();
            }

			// Because ++ returns a new instance, this only rebinds the local parameter. The
			// caller's reference still holds the old count.
			return ++source;
        }

        #region Overrides of Equatable

        /// <summary>
        /// Determines whether or not to it is equal to the instance indicated by obj.
        /// </summary>
        /// <param name="other">An instance to compare with this instance or null.</param>
        /// <returns>True if the instance specified by obj is equal to this instance; false otherwise.</returns>
        public bool Equals(LockCount other)
        {
            if (other == null) return false;
            return lockCount_ == other.lockCount_;
        }

        #endregion Overrides of Equatable

        #region Overrides of Object

        /// <summary>
        /// Determines whether or not to it is equal to the instance indicated by obj.
        /// </summary>
        /// <param name="obj">An instance to compare with this instance or null.</param>
        /// <returns>True if the instance specified by obj is equal to this instance; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as LockCount;
            return this.Equals(other);
        }

        /// <summary>
        /// Gets hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The cast keeps only the low 32 bits, so counts that differ by a multiple of 2^32 get
            // the same hash. That affects only how evenly values spread, not equality.
            return (int)lockCount_;
        }

        /// <summary>
        /// Gets a string that expresses the state of instance for debug.
        /// </summary>
        /// <returns>A string that expresses the state of instance.</returns>
        public override string ToString()
        {
            // Uses the current culture, so the output text can vary by machine.
            return lockCount_.ToString(CultureInfo.CurrentCulture);
        }


        #endregion Overrides of Object
    }
}
