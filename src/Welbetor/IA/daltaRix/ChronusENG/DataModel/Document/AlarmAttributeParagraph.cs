using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Paragraph of the table of contents of an FDS document that shows the alarm attributes.
    /// </summary>
    [DataContract]
    public class AlarmAttributeParagraph : TOCNode
    {
    }
}
