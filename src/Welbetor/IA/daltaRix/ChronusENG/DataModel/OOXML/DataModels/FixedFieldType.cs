using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels
{
    /// <summary>
    /// Kind of a fixed field of a Word template document.
    /// </summary>
    [DataContract]
    public enum FixedFieldType
    {
        /// <summary>No kind.</summary>
        [EnumMember]
        None = 0
    }
}
