using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// The drawing module an application module is bound to, as the server reports it.
    /// </summary>
    [DataContract]
    public class DrawingModule
    {
        [DataMember]
        public DrawingModuleId Id { get; private set; }

        [DataMember]
        public DrawingModuleName Name { get; private set; }

        public DrawingModule(DrawingModuleId id, DrawingModuleName name)
        {
            this.Id = id;
            this.Name = name;
        }
    }
}
