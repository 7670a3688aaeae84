using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Name of a tag. A tag name may end in '@' and the id of a multi-project, as in
    /// "FIC100@P1"; the part before the last '@' is the name. Two tag names are equal when their
    /// texts are equal (ordinal, case-sensitive).
    /// </summary>
    [DataContract]
    public class TagName
    {
        /// <summary>
        /// Separates the name from the multi-project id.
        /// </summary>
        private const char MultiProjectSeparator = '@';

        [DataMember]
        private string text;

        public TagName(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Gets the name without the multi-project id.
        /// </summary>
        public string Name
        {
            get
            {
                int index = this.text == null ? -1 : this.text.LastIndexOf(MultiProjectSeparator);
                return index < 0 ? this.text : this.text.Substring(0, index);
            }
        }

        /// <summary>
        /// Gets the multi-project id, or an empty string when the tag name has none.
        /// </summary>
        public string MultiProjectId
        {
            get
            {
                int index = this.text == null ? -1 : this.text.LastIndexOf(MultiProjectSeparator);
                return index < 0 ? string.Empty : this.text.Substring(index + 1);
            }
        }

        public override bool Equals(object obj)
        {
            TagName other = obj as TagName;
            return other != null && string.Equals(this.text, other.text);
        }

        public override int GetHashCode()
        {
            return this.text == null ? 0 : this.text.GetHashCode();
        }
    }
}
