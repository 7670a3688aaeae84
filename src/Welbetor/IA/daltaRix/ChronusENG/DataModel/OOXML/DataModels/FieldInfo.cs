using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels
{
    /// <summary>
    /// One custom field defined in a Word template document.
    /// </summary>
    [DataContract]
    public class FieldInfo
    {
    }
}
