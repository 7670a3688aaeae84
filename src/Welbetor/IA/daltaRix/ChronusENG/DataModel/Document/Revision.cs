using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// One entry of an FDS document's revision history.
    /// </summary>
    [DataContract]
    public class Revision
    {
    }
}
