using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums
{
    /// <summary>
    /// Attributes of a VP system project.
    /// </summary>
    [DataContract]
    public enum ProjectAttributes
    {
        /// <summary>No attribute.</summary>
        [EnumMember]
        None = 0
    }
}
