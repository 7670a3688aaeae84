using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Category of a class or application module, as written in its meta file.
    /// </summary>
    [DataContract]
    public enum ModuleCategory
    {
        /// <summary>No category.</summary>
        [EnumMember]
        None = 0
    }
}
