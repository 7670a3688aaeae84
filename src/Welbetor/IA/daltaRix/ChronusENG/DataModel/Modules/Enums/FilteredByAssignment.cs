using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums
{
    /// <summary>
    /// Which modpacks a modpack query returns: all of them, or only those assigned to the login user.
    /// </summary>
    [DataContract]
    public enum FilteredByAssignment
    {
        /// <summary>Every modpack.</summary>
        [EnumMember]
        All = 0,

        /// <summary>Only modpacks assigned to the login user.</summary>
        [EnumMember]
        Assigned
    }
}
