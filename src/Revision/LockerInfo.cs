/*
 * Identifies a lock holder by working copy, account and computer name, and can be serialized as a
 * WCF data contract or by the runtime serializer.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>Who holds a lock: the user, the computer and the working copy.</summary>
    [DataContract]
    [Serializable]
    public class LockerInfo
    {
        public LockerInfo(WorkingCopyId workingCopyId, AccountInfo accountInfo, string computerName)
        {
            this.WorkingCopyId = workingCopyId;
            this.AccountInfo = accountInfo;
            this.ComputerName = computerName;
        }

        [DataMember]
        public WorkingCopyId WorkingCopyId { get; private set; }

        [DataMember]
        public AccountInfo AccountInfo { get; private set; }

        [DataMember]
        public string ComputerName { get; private set; }

        /// <summary>True when the other locker is the same user account.</summary>
        public bool IsSameUser(LockerInfo other)
        {
            // Compares AccountInfo alone through object.Equals, so another computer or working
            // copy of the same account counts as the same user; two null accounts also match, and
            // a null other gives false.
            return other != null && object.Equals(this.AccountInfo, other.AccountInfo);
        }

        public override string ToString()
        {
            // Invariant culture keeps the text the same on every machine, in the form
            // account@computer (working copy).
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}@{1} ({2})", this.AccountInfo, this.ComputerName, this.WorkingCopyId);
        }
    }
}
