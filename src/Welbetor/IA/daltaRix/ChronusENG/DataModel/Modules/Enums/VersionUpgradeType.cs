using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// How a class module's version was raised.
    /// </summary>
    [DataContract]
    public enum VersionUpgradeType
    {
        /// <summary>The version was not raised.</summary>
        [EnumMember]
        None = 0
    }
}
