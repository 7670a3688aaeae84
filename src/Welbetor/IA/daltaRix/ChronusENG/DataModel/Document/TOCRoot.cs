using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Root of the table of contents of an FDS document.
    /// </summary>
    [DataContract]
    public class TOCRoot : TOCComposite
    {
    }
}
