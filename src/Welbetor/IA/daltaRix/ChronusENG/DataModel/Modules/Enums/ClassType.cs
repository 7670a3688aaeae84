using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Kind of the item a class module or folder is placed under.
    /// </summary>
    [DataContract]
    public enum ClassType
    {
        /// <summary>No kind given.</summary>
        [EnumMember]
        None = 0
    }
}
