using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmAttribute
{
    /// <summary>
    /// Alarm attributes of one alarm status of a tag in an alarm attribute file.
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// Gets or sets the function block id of the tag.
        /// </summary>
        public int TagID { get; set; }

        /// <summary>
        /// Gets or sets the tag name.
        /// </summary>
        public string TagName { get; set; }

        /// <summary>
        /// Gets or sets the model of the tag.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the alarm status.
        /// </summary>
        public string AlarmStatus { get; set; }

        /// <summary>
        /// Gets or sets the attribute values.
        /// </summary>
        public IList<AlarmProfile.AlarmAttribute> AlarmAttributes { get; set; }
    }
}
