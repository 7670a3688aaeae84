using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// One custom field of an FDS document.
    /// </summary>
    [DataContract]
    public class CustomField
    {
    }
}
