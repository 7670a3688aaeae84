using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Paragraph of the table of contents of an FDS document that shows the fixed text.
    /// </summary>
    [DataContract]
    public class FixedParagraph : TOCNode
    {
    }
}
