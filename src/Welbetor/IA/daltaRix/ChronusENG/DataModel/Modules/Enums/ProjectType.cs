using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Kind of the target system a module is made for.
    /// </summary>
    [DataContract]
    public enum ProjectType
    {
        /// <summary>No target system kind.</summary>
        [EnumMember]
        None = 0
    }
}
