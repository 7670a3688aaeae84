using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label
{
    /// <summary>
    /// The class stores information to create LabelInfo or changeableLabelInfo LabelInfo class possesses.
    /// The need for this class only arises because URPs cannot be easily serialized, hence it converts them to RPRs (RelativePaths)
    /// (which are aliases of strings) in order to keep them serializable.
    /// Use the Convert method to place them back into the LabelInfo class
    /// </summary>
    [DataContract]
    public class LabelInfoCache
    {
        /// <summary>
        /// The ID of the label.
        /// This Id will remain unchanged over the various updates of the Label status
        /// </summary>
        [DataMember(Name = "labelId_")]
        private LabelId labelId_;

        /// <summary>
        /// This field indicates the user name and computer name that updated the LabelInfo most recently.
        /// </summary>
        [DataMember(Name = "accountInfo_")]
        private AccountInfo accountInfo_;

        /// <summary>
        /// This field represents the date and time of the last update.
        /// </summary>
        [DataMember(Name = "dateTime_")]
        private DateTime dateTime_;

        /// <summary>
        /// Gets the revision number of the LabelInfo
        /// </summary>
        [DataMember(Name = "changeSetId_")]
        private ChangeSetId changeSetId_;

        /// <summary>
        /// Name of the label
        /// </summary>
        [DataMember(Name = "changeableName_")]
        private string changeableName_;

        /// <summary>
        /// Description of the label
        /// </summary>
        [DataMember(Name = "changeableDescription_")]
        private string changeableDescription_;

        /// <summary>
        /// Targets contained in the label
        /// </summary>
        [DataMember(Name = "changeableTargets_")]
        private IList<Rpr> changeableTargets_;

        public LabelId LabelId { get { return this.labelId_; } private set { this.labelId_ = value; } }

        public AccountInfo AccountInfo { get { return this.accountInfo_; } private set { this.accountInfo_ = value; } }

        public DateTime DateTime { get { return this.dateTime_; } private set { this.dateTime_ = value; } }

        public ChangeSetId ChangeSetId { get { return this.changeSetId_; } private set { this.changeSetId_ = value; } }

        public string ChangeableName { get { return this.changeableName_; } private set { this.changeableName_ = value; } }

        public string ChangeableDescription { get { return this.changeableDescription_; } private set { this.changeableDescription_ = value; } }

        public IList<Rpr> ChangeableTargets { get { return this.changeableTargets_; } private set { this.changeableTargets_ = value; } }
        

        /// <summary>
        /// Passing true makes any call to this constructor a compile error; it also leaves
        /// changeSetId_ unset.
        /// </summary>
        [Obsolete("This constructor will be removed", true)]
        public LabelInfoCache(LabelId labelId, AccountInfo accountInfo, DateTime dateTime, string changeableName, string changeableDescription, IList<Rpr> changeableTargets)
        {
            this.labelId_ = labelId;
            this.accountInfo_ = accountInfo;
            this.dateTime_ = dateTime;
            this.changeableName_ = changeableName;
            this.changeableDescription_ = changeableDescription;
            this.changeableTargets_ = changeableTargets;
        }

        /// <summary>
        /// Constructor that creates a label info class from various attributes
        /// </summary>
        public LabelInfoCache(LabelId labelId, AccountInfo accountInfo, DateTime dateTime, ChangeSetId changeSetId, string changeableName, string changeableDescription, IList<Rpr> changeableTargets)
        {
            this.labelId_ = labelId;
            this.accountInfo_ = accountInfo;
            this.dateTime_ = dateTime;
            this.changeSetId_ = changeSetId;
            this.changeableName_ = changeableName;
            this.changeableDescription_ = changeableDescription;
            this.changeableTargets_ = changeableTargets;
        }

        /// <summary>
        /// Constructor that creates the cache class based on a LabelInfo class
        /// </summary>
        /// <param name="labelInfo">Label information to use</param>
        public LabelInfoCache(LabelInfo labelInfo)
        {
            // Fails early so a missing label is reported by name rather than as a
            // NullReferenceException further on.
            if (labelInfo == null)
            {
                throw new ArgumentNullException("labelInfo");
            }

            this.labelId_ = labelInfo.Id;
            this.accountInfo_ = labelInfo.AccountInfo;
            this.dateTime_ = labelInfo.DateTime;
            this.changeSetId_ = labelInfo.ChangesetId;

            // If ChangeableLabelInfo is null, name, description and targets all stay null in the
            // cache.
            if (labelInfo.ChangeableLabelInfo != null)
            {
                this.changeableName_ = labelInfo.ChangeableLabelInfo.Name;
                this.changeableDescription_ = labelInfo.ChangeableLabelInfo.Description;

                // Null targets are stored as null, while an empty list is stored as a new empty
                // list, so the two cases stay apart after serialization.
                if (labelInfo.ChangeableLabelInfo.Targets != null)
                {
                    if (labelInfo.ChangeableLabelInfo.Targets.Count > 0)
                    {
                        this.changeableTargets_ = labelInfo.ChangeableLabelInfo.Targets.Select(target => new Rpr(target)).ToList();
                    }
                    else
                    {
                        this.changeableTargets_ = new List<Rpr>();
                    }
                }
            }
        }

        /// <summary>
        /// The method converts this class into a LabelInfo class
        /// </summary>
        public LabelInfo Convert(IUrpCreator urpCreator)
        {
            if (urpCreator == null)
            {
                throw new ArgumentNullException("urpCreator");
            }

            // A source without changeable info yields null changeable info again, and null
            // targets give an empty list. The ChangeableLabelInfo constructor also checks name
            // and description again here, so invalid cached values throw at this point.
            if (this.changeableName_ == null && this.changeableDescription_ == null && this.changeableTargets_ == null)
            {
                return new LabelInfo(this.labelId_, this.accountInfo_, this.dateTime_, this.changeSetId_, null);
            }

            return new LabelInfo(this.labelId_, this.accountInfo_, this.dateTime_, this.changeSetId_,
                new ChangeableLabelInfo(this.changeableName_, this.changeableDescription_,
                    this.changeableTargets_ == null ? new List<Urp>() : this.changeableTargets_.Select(x => urpCreator.CreateUrp(x.RelativePath)).ToList()));
        }
    }
}
