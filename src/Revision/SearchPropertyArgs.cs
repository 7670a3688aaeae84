using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Class that retains search conditions for urp properties.
    /// </summary>
    [DataContract]
    public class SearchPropertyArgs
    {
        private string key_;
        private string value_;
        private bool isRecursive_;

        /// <summary>
        /// Gets or sets the key of property that want to search..
        /// </summary>
        [DataMember]
        public string Key
        {
            // The setters are private so that the data contract serializer can fill these members
            // while callers cannot change them.
            get { return key_; }
            private set { key_ = value; }
        }

        /// <summary>
        /// Gets or sets the value of property that want to search.
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return value_; }
            private set { value_ = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether working copies want to search.
        /// If true,search event in the appendant working copies(ex lib folder).
        /// </summary>
        [DataMember]
        public bool IsRecursive
        {
            get { return isRecursive_; }
            private set { isRecursive_ = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchPropertyArgs"/> class.
        /// </summary>
        /// <param name="key">The key of property that want to search(ex GenerationStatus,LatestMasterChangeSetId).</param>
        /// <param name="value">The value of property that want to search(ex Master,Work).</param>
        /// <param name="isRecursive">
        /// A value indicating whether working copies want to search.
        /// If true,search event in the appendant working copies(ex/lib).
        /// </param>
        public SearchPropertyArgs(string key, string value,bool isRecursive=false)
        {
            // Key and value are stored without checks, so null is kept as given.
            this.key_ = key;
            this.value_ = value;
            this.isRecursive_ = isRecursive;
        }
    }
}
