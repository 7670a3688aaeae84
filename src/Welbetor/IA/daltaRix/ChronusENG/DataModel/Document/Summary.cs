using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Summary information of an FDS document.
    /// </summary>
    [DataContract]
    public class Summary
    {
    }
}
