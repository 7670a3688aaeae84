using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile
{
    /// <summary>
    /// One alarm profile of an alarm profile file.
    /// </summary>
    public class AlarmProfile
    {
        /// <summary>
        /// Gets or sets the id of the profile.
        /// </summary>
        public string AlarmProfileID { get; set; }

        /// <summary>
        /// Gets or sets the revision of the profile.
        /// </summary>
        public long AlarmProfileRevision { get; set; }

        /// <summary>
        /// Gets or sets the attributes by name.
        /// </summary>
        public Dictionary<string, AlarmAttribute> Attributes { get; set; }
    }
}
