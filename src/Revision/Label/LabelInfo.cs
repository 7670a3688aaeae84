using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label
{
    /// <summary>
    /// Label information consists of everything in the ChangeableLabelInfo class, but contains more information related to the update.
    /// User can update LabelInfo using the ChangeableLabelInfo class
    /// </summary>
    public class LabelInfo : IEquatable<LabelInfo>
    {
        /// <summary>
        /// The ID of the label.
        /// This Id will remain unchanged over the various updates of the Label status
        /// </summary>
        private LabelId labelId_;

        /// <summary>
        /// This field indicates the user name and computer name that updated the LabelInfo most recently.
        /// </summary>
        private AccountInfo accountInfo_;

        /// <summary>
        /// This field represents the date and time of the last update.
        /// </summary>
        private DateTime dateTime_;

        /// <summary>
        /// Specifies the details of the label, namely the label's name, description and target.
        /// This information is changeable.
        /// </summary> 
        private ChangeableLabelInfo changeableLabelInfo_;

        /// <summary>
        /// Gets the revision number of the LabelInfo
        /// </summary>
        private ChangeSetId changesetId_;

        /// <summary>
        /// LabelId
        /// </summary>
        public LabelId Id { get { return this.labelId_; } private set { this.labelId_ = value; } }

        /// <summary>
        /// Gets the user account information who updated this label most recently.
        /// One user account can exixt in multiple machines. 
        /// If that is possible then the computer name will indicate which machine has updated this lock.
        /// Therefore, user account information consists of user name and computer name.
        /// </summary>
        public AccountInfo AccountInfo { get { return this.accountInfo_; } }

        /// <summary>
        /// Gets the date and time of the last update
        /// </summary>
        public DateTime DateTime { get { return this.dateTime_; } private set { this.dateTime_ = value; } }

        /// <summary>
        /// Gets the changeable Label information
        /// </summary>
        public ChangeableLabelInfo ChangeableLabelInfo { get { return this.changeableLabelInfo_; } }

        /// <summary>
        /// Gets the revision number of the LabelInfo
        /// </summary>
        public ChangeSetId ChangesetId { get { return this.changesetId_; } }

        /// <summary>
        ///Constructor
        /// </summary>
        /// <param name="labelId">The ID of the label</param>
        /// <param name="accountInfo">The user account associated with modifying the label</param>
        /// <param name="dateTime">The date and time at which the last modification took place</param>
        /// <param name="changeableLabelInfo">The changeable label information; id est, the label information can change, but this information cannot</param>
        [Obsolete("This constructor will be removed", true)]
        internal LabelInfo(LabelId labelId, AccountInfo accountInfo, DateTime dateTime, ChangeableLabelInfo changeableLabelInfo)
        {
            this.labelId_ = labelId;
            this.accountInfo_ = accountInfo;
            this.dateTime_ = dateTime;
            this.changeableLabelInfo_ = changeableLabelInfo;
        }

        /// <summary>
        ///Constructor
        /// </summary>
        /// <param name="labelId">The ID of the label</param>
        /// <param name="accountInfo">The user account associated with modifying the label</param>
        /// <param name="dateTime">The date and time at which the last modification took place</param>
        /// <param name="changesetId">Check-in identification number</param>
        /// <param name="changeableLabelInfo">The changeable label information; id est, the label information can change, but this information cannot</param>
        internal LabelInfo(LabelId labelId, AccountInfo accountInfo, DateTime dateTime, ChangeSetId changesetId, ChangeableLabelInfo changeableLabelInfo)
        {
            this.labelId_ = labelId;
            this.accountInfo_ = accountInfo;
            this.dateTime_ = dateTime;
            this.changesetId_ = changesetId;
            this.changeableLabelInfo_ = changeableLabelInfo;
        }

        /// <summary>
        /// Checks if two LabelInfo instance is the same
        /// </summary>
        /// <param name="other">The label information to compare against</param>
        /// <returns><code>true</code> If both labels information is the same, <code>false</code> otherwise</returns>
        public bool Equals(LabelInfo other)
        {
            if (other == null) { return false; }

            // object.Equals is used so that null fields compare equal to each other and do not
            // throw.
            if (!object.Equals(this.labelId_, other.labelId_)) { return false; }

            if (!object.Equals(this.accountInfo_, other.accountInfo_)) { return false; }

            if (!object.Equals(this.dateTime_, other.dateTime_)) { return false; }

            if (!object.Equals(this.changesetId_, other.changesetId_)) { return false; }

            // This check defers to ChangeableLabelInfo.Equals, which compares targets in order.
            if (!object.Equals(this.changeableLabelInfo_, other.changeableLabelInfo_)) { return false; }

            return true;
        }

        /// <summary>
        /// Override method for comparison.
        /// This method is here for backward compatibility
        /// </summary>
        public override bool Equals(object obj)
        {
            LabelInfo labelInfo = obj as LabelInfo;
            return this.Equals(labelInfo);
        }


        /// <summary>
        /// Override method for GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The hash includes changeableLabelInfo_, whose own hash follows its targets in
            // order, so equal LabelInfo objects hash alike.
            return new
            {
                labelId_,
                accountInfo_,
                dateTime_,
                changesetId_,
                changeableLabelInfo_,
            }.GetHashCode();
        }
    }
}
