using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels
{
    /// <summary>
    /// One style defined in a Word template document.
    /// </summary>
    [DataContract]
    public class StyleInfo
    {
    }
}
