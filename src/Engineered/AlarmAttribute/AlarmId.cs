/*
 * A value key for an alarm attribute row, built from five parts: the file's Urp, the function
 * block id, the tag name, the model and the AlarmStatus. Equals compares every part and
 * GetHashCode combines all five, so equal ids work as the same dictionary key. ToString gives a
 * readable form.
 */
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// Identifies an alarm attribute row by its file, function block, tag name, model and alarm
    /// status; equal when all of them are equal.
    /// </summary>
    public class AlarmId
    {
        private readonly FunctionBlockId fbId;
        private readonly string tagName;
        private readonly string model;
        private readonly AlarmStatus status;

        /// <summary>
        /// Gets the file that holds the row.
        /// </summary>
        public Urp Urp { get; private set; }

        public AlarmId(Urp urp, FunctionBlockId fbId, string tagName, string model, AlarmStatus status)
        {
            this.Urp = urp;
            this.fbId = fbId;
            this.tagName = tagName;
            this.model = model;
            this.status = status;
        }

        public override bool Equals(object obj)
        {
            AlarmId other = obj as AlarmId;
            // Urp, fbId and status use object.Equals, so two nulls match; the two strings compare
            // ordinally and case-sensitively.
            return other != null
                && Equals(this.Urp, other.Urp)
                && Equals(this.fbId, other.fbId)
                && string.Equals(this.tagName, other.tagName)
                && string.Equals(this.model, other.model)
                && Equals(this.status, other.status);
        }

        public override int GetHashCode()
        {
            // Parts are XORed, with null counting as 0, so equal ids hash alike; swapping values,
            // e.g. tagName "A" and model "B" against tagName "B" and model "A", gives the same
            // hash, which Equals then tells apart.
            return (this.Urp == null ? 0 : this.Urp.GetHashCode())
                ^ (this.fbId == null ? 0 : this.fbId.GetHashCode())
                ^ (this.tagName == null ? 0 : this.tagName.GetHashCode())
                ^ (this.model == null ? 0 : this.model.GetHashCode())
                ^ this.status.GetHashCode();
        }

        public override string ToString()
        {
            // Invariant culture; the Urp shows as its RelativePath, and a null part prints as
            // empty text.
            return string.Format(CultureInfo.InvariantCulture, "{0}, fbId = {1}, tag = {2}, model = {3}, status = {4}",
                this.Urp == null ? null : this.Urp.RelativePath, this.fbId, this.tagName, this.model, this.status);
        }
    }
}
