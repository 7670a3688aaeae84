using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Kind of value a custom field of an FDS document holds.
    /// </summary>
    [DataContract]
    public enum FieldValueType
    {
        /// <summary>No kind.</summary>
        [EnumMember]
        None = 0
    }
}
