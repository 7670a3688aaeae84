using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered {
    /// <summary>
    /// This class indicates the name of a trend display.
    /// </summary>
    [DataContract]
    public class TrendDisplayName {
        /// <summary>
        /// The format of display name.
        /// </summary>
        private const string DisplayNameFormat = "TG{0}{1:D2}";

        /// <summary>
        /// The block name prefix.
        /// </summary>
        private const string BlockNamePrefix = "TR00";

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Gets the name of the block.
        /// </summary>
        /// <value>
        /// The name of the block.
        /// </value>
        [DataMember]
        public string BlockName { get; private set; }

        /// <summary>
        /// Gets the group number.
        /// </summary>
        /// <value>
        /// The group number.
        /// </value>
        [DataMember]
        public int GroupNumber { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendDisplayName"/> class.
        /// </summary>
        /// <param name="blockName">Name of the block.</param>
        /// <param name="groupNumber">The group number.</param>
        public TrendDisplayName(string blockName, int groupNumber) {
            // Block name and group are kept exactly as given. Name is derived from them only when
            // the block name is not null.
            this.BlockName = blockName;
            this.GroupNumber = groupNumber;
            if (blockName != null) {
                // Every occurrence of the prefix is removed before formatting, and the group is
                // padded to two digits. For example, block "TR0012" with group 3 gives "TG1203".
                this.Name = string.Format(CultureInfo.InvariantCulture, TrendDisplayName.DisplayNameFormat, blockName.Replace(TrendDisplayName.BlockNamePrefix, string.Empty), groupNumber);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrendDisplayName"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public TrendDisplayName(string name) {
            // This is the reverse of the other constructor. The last four characters of the name
            // are read as a two-character block suffix plus a two-digit group.
            this.Name = name;
            // Names shorter than 6 characters leave BlockName null and GroupNumber 0.
            if (name != null && name.Length >= 6) {
                // For example, "TG1203" yields block "TR0012".
                this.BlockName = BlockNamePrefix + name.Substring((name.Length - 4), 2);
                int intVal;
                // If the last two characters are not digits, TryParse sets the value to 0 and
                // GroupNumber becomes 0.
                int.TryParse(name.Substring((name.Length - 2)), out intVal);
                this.GroupNumber = intVal;
            }
        }
    }
}
