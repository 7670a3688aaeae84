using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Identifies a tag parameter row by its file and its function block; equal when both are
    /// equal.
    /// </summary>
    public class TagId
    {
        /// <summary>
        /// Gets the file that holds the row.
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// Gets the function block of the row.
        /// </summary>
        public FunctionBlockId fbId { get; private set; }

        public TagId(Urp urp, FunctionBlockId fbId)
        {
            this.Urp = urp;
            this.fbId = fbId;
        }

        public override bool Equals(object obj)
        {
            TagId other = obj as TagId;
            return other != null && Equals(this.Urp, other.Urp) && Equals(this.fbId, other.fbId);
        }

        public override int GetHashCode()
        {
            return (this.Urp == null ? 0 : this.Urp.GetHashCode()) ^ (this.fbId == null ? 0 : this.fbId.GetHashCode());
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}, fbId = {1}",
                this.Urp == null ? null : this.Urp.RelativePath, this.fbId);
        }
    }
}
