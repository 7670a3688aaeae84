using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Status of a modpack. Unknown is the unset value; a modpack read from its meta file
    /// always has one of the other statuses.
    /// </summary>
    [DataContract]
    public enum ModpackStatus
    {
        /// <summary>Not set, or not readable.</summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>The modpack is open for work.</summary>
        [EnumMember]
        Open,

        /// <summary>The modpack is closed.</summary>
        [EnumMember]
        Closed
    }
}
