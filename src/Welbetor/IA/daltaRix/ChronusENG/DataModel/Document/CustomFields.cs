using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Document
{
    /// <summary>
    /// Custom fields of an FDS document.
    /// </summary>
    [CollectionDataContract]
    public class CustomFields : List<CustomField>
    {
    }
}
