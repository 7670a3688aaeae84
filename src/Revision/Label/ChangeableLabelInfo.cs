using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Diagnostics;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label
{
    /// <summary>
    /// Instances of this class are intended to contains information which can be updated after its creation.
    /// this class is to be used in conjunction with <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label.LabelInfo"/>
    /// </summary>
    public class ChangeableLabelInfo
    {
        /// <summary>
        /// The Logger class
        /// </summary>
        private readonly ILogger logger_;

        /// <summary>
        /// Associated Label Name.
        /// </summary>
        private string name_;

        /// <summary>
        /// Associated Label Description.
        /// </summary>
        private string description_;

        /// <summary>
        /// Associated Label Targets
        /// </summary>
        private IList<Urp> targets_;

        /// <summary>
        /// Gets or sets the value of Label name
        /// </summary>
        public string Name
        {
            get
            {
                return this.name_;
            }
            set
            {
                ValidateLableName(value);

                name_ = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of label description.
        /// </summary>
        public string Description
        {
            get
            {
                return this.description_;
            }
            set
            {
                ValidateLableDescription(value);

                this.description_ = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of label Targets.
        /// </summary>
        public IList<Urp> Targets
        {
            get
            {
                return this.targets_;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // Duplicates are dropped and a new list is stored, so later changes to the
                // caller's list do not reach this instance.
                this.targets_ = value.Distinct().ToList();
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="name"> Label name</param>
        /// <param name="description"> Label description</param>
        /// <param name="targets"> Label targets</param>
        public ChangeableLabelInfo(string name, string description, IList<Urp> targets)
        {
            // The logger is set first because the validators below log through it.
            this.logger_ = LoggerManager.Instance.GetLoggerByObject(this);
            // Validated before assignment so the argument check fails with the label error code
            // before any field is set.
            ValidateLableName(name);
            ValidateLableDescription(description);
            if (targets == null)
            {
                throw new ArgumentNullException("targets");
            }

            // Going through the setters repeats validation and applies the duplicate removal in
            // Targets.
            this.Name = name;
            this.Description = description;
            this.Targets = targets;
        }

        /// <summary>
        /// Override method for comparison.
        /// Delegates to the <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label.ChangeableLabelInfo.Equals(Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label.ChangeableLabelInfo)"/> method.
        /// </summary>
        public override bool Equals(object obj)
        {
            ChangeableLabelInfo changeableLabelInfo = obj as ChangeableLabelInfo;
            return this.Equals(changeableLabelInfo);
        }

        /// <summary>
        /// Override method for GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The targets are hashed by content and in order, matching Equals, so equal instances
            // give equal hash codes.
            return new
            {
                name_,
                description_,
                targetsHash = this.targets_.Aggregate(17, (hash, urp) => unchecked(hash * 31 + (urp == null ? 0 : urp.GetHashCode())))
            }.GetHashCode();
        }

        /// <summary>
        /// Override method for ToString method
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "NAME={0}, DESC={1}, {2}targets : {3}",
                this.name_,
                this.description_,
                this.targets_.Count,
                this.targets_.Select(x => x.FullPath).ToString("|"));
        }

        /// <summary>
        /// Method to determine if the current object is equal to another
        /// </summary>
        public bool Equals(ChangeableLabelInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.name_ != other.name_)
            {
                return false;
            }

            if (this.description_ != other.description_)
            {
                return false;
            }

            // Targets are compared in order, so the same set in a different order is not equal.
            return this.targets_.SequenceEqual(other.targets_);
        }

        /// <summary>
        /// Method to copy the object
        /// </summary>

        public ChangeableLabelInfo Clone()
        {
            // Copies the list but not the Urp objects; the constructor also validates again and
            // removes duplicates.
            IList<Urp> targets = this.Targets.Select(urp => urp).ToList();
            return new ChangeableLabelInfo(this.Name, this.Description, targets);
        }

        private void ValidateLableName(string value)
        {
            // Label name length must be from 1 to 100, so an empty name fails.
            ArgumentValidator.ValidateString(this.logger_, "Label name", value, ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangeLableName, ServerDefinition.Range.MaxLengthLableName, 1);
        }

        private void ValidateLableDescription(string value)
        {
            // Description length must be from 0 to 1000, so an empty description is allowed.
            ArgumentValidator.ValidateString(this.logger_, "Label description", value, ErrorCodeDetailServerServiceRevisionService.ArgumentOutOfRangeLableDescription, ServerDefinition.Range.MaxLengthLableDescription, 0);
        }
    }
}
