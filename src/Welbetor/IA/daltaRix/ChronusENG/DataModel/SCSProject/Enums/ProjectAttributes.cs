using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums
{
    /// <summary>
    /// Attributes of an SCS (RS) project.
    /// </summary>
    [DataContract]
    public enum ProjectAttributes
    {
        /// <summary>No attribute.</summary>
        [EnumMember]
        None = 0
    }
}
