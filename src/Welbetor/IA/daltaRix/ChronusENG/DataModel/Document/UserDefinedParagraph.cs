using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Paragraph of the table of contents of an FDS document that shows the user-defined text.
    /// </summary>
    [DataContract]
    public class UserDefinedParagraph : TOCNode
    {
    }
}
