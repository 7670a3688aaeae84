using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Revision history of an FDS document.
    /// </summary>
    [CollectionDataContract]
    public class Revisions : List<Revision>
    {
    }
}
