using System;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Common
{
    /// <summary>
    /// Makes the ids of the records and connections of the data model: new GUIDs in upper case.
    /// </summary>
    public class IdGenerator
    {
        public string NewId()
        {
            return Guid.NewGuid().ToString().ToUpperInvariant();
        }
    }
}
