using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Node of the table of contents that holds other nodes.
    /// </summary>
    [DataContract]
    public abstract class TOCComposite : TOCNode
    {
    }
}
