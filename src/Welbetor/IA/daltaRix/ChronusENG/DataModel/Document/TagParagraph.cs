using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Paragraph of the table of contents of an FDS document that shows the tags.
    /// </summary>
    [DataContract]
    public class TagParagraph : TOCNode
    {
    }
}
