/*
 * Wraps a graphic sheet name string as a data-contract value whose Name setter is private to the
 * class.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    [DataContract]
    public class GraphicSheetName
    {
        [DataMember]
        public string Name
        {
            get;
            private set;
        }

        public GraphicSheetName(string name)
        {
            Name = name;
        }
    }
}
