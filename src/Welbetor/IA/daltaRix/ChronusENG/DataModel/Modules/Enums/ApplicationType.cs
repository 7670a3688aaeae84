using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Kind of the item an application module or folder is placed under.
    /// </summary>
    [DataContract]
    public enum ApplicationType
    {
        /// <summary>No kind given.</summary>
        [EnumMember]
        None = 0
    }
}
