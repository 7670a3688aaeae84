namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;

    /// <summary>
    /// Status of lock files.
    /// </summary>
    [DataContract]
    public class LockStatus
    {
        /// <summary>
        /// LockerInfo of Rpr.
        /// </summary>
        [DataMember(Name = "lockerInfo_")]
        private LockerInfo lockerInfo_;

        /// <summary>
        /// Lock owned by the value.
        /// </summary>
        [DataMember(Name = "isOwnLock_")]
        private bool isOwnLock_;

        /// <summary>
        /// Value of light lock.
        /// </summary>
        [DataMember(Name = "isLightLock_")]
        private bool isLightLock_;

        /// <summary>
        /// Gets the status of Rpr.
        /// </summary>
        public LockerInfo LockerInfo
        {
            // Data contract names match the field names, so renaming a field without keeping its
            // DataMember name breaks data already serialized.
            get { return this.lockerInfo_; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Rpr lock is owned by the value.
        /// </summary>
        public bool IsOwnLock
        {
            get { return this.isOwnLock_; }

            // Only ownership can change after construction; the locker and the light-lock flag
            // stay fixed.
            set { this.isOwnLock_ = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the Rpr has a light lock is owned by the value.
        /// </summary>
        public bool IsLightLock
        {
            get { return this.isLightLock_; }
        }

        /// <summary>
        /// Gets workingcopy id.
        /// </summary>
        public WorkingCopyId WorkingCopyId
        {
            // These shortcuts read straight through lockerInfo_, which the constructor never
            // allows to be null.
            get { return this.lockerInfo_.WorkingCopyId; }
        }

        /// <summary>
        /// Gets accountinfo.
        /// </summary>
        public AccountInfo AccountInfo
        {
            get { return this.lockerInfo_.AccountInfo; }
        }

        /// <summary>
        /// Gets computer name.
        /// </summary>
        public string ComputerName
        {
            get { return this.lockerInfo_.ComputerName; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockStatus" /> class.
        /// </summary>
        /// <param name="lockerInfo">Value LockerInfo.</param>
        /// <param name="isOwner">Value IsOwner.</param>
        /// <param name="isLightLock">Value IsLightLock.</param>
        /// <exception cref="ArgumentNullException">Detect null parameter.</exception>
        public LockStatus(LockerInfo lockerInfo, bool isOwner = false, bool isLightLock = false)
        {
            // A missing locker is refused here because the shortcut properties and ToString would
            // otherwise throw later.
            if (lockerInfo == null)
            {
                throw new ArgumentNullException(nameof(lockerInfo));
            }

            this.lockerInfo_ = lockerInfo;
            this.isOwnLock_ = isOwner;
            this.isLightLock_ = isLightLock;
        }

        /// <summary>
        /// Return true if objects with same conten / value.
        /// </summary>
        /// <param name="other">LockStatus.</param>
        /// <returns>Return true if objects with same conten / value.</returns>
        public bool Equals(LockStatus other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality needs the same locker together with both flags; the hash below combines the
            // same three fields, so the two stay consistent.
            if (!object.Equals(this.lockerInfo_, other.lockerInfo_))
            {
                return false;
            }

            if (this.isLightLock_ != other.isLightLock_)
            {
                return false;
            }

            if (this.isOwnLock_ != other.isOwnLock_)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Return true if objects with same conten / value.
        /// </summary>
        /// <param name="obj">object for compare.</param>
        /// <returns>Return true if objects with same conten / value.</returns>
        public override bool Equals(object obj)
        {
            LockStatus c = obj as LockStatus;
            // A non-LockStatus object turns into null and the typed overload returns false for it.
            return this.Equals(c);
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Value of the hash code.</returns>
        public override int GetHashCode()
        {
            return new
            {
                this.lockerInfo_,
                this.isLightLock_,
                this.isOwnLock_
            }.GetHashCode();
        }

        /// <summary>
        /// return lock status format.
        /// </summary>
        /// <returns>lock status format.</returns>
        public override string ToString()
        {
            // InvariantCulture keeps this text the same on every machine, e.g. "<locker> : owns
            // lock, (Light locked)".
            return string.Format(CultureInfo.InvariantCulture, "{0} : {1}, ({2})", this.lockerInfo_.ToString(), this.isOwnLock_ ? "owns lock" : "does not own lock", this.isLightLock_ ? "Light locked" : "Normal locked");
        }
    }
}
