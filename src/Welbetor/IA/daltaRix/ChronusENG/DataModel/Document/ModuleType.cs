using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Kind of module an FDS document describes.
    /// </summary>
    [DataContract]
    public enum ModuleType
    {
        /// <summary>No kind.</summary>
        [EnumMember]
        None = 0
    }
}
