using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Node of the table of contents of an FDS document.
    /// </summary>
    [DataContract]
    public abstract class TOCNode
    {
    }
}
