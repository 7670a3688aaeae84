using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// FCS Communication IO interface.
    /// </summary>
    public class FCSCommIOInfo : IFCSCommIOInfo
    {
        /// <summary>
        /// name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// type
        /// </summary>
        public CommIOType Type { get; private set; }

        /// <summary>
        /// Generation Status Mark
        /// </summary>
        /// <remarks>see Glossary for details.</remarks>
        public string GenerationStatus { get; private set; }

        /// <summary>
        /// Relation URP
        /// </summary>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        public FCSCommIOInfo(string name, CommIOType type, string generationStatus, Urp relatedUrp)
        {
            // Values are set once here and never changed afterwards. With no Equals override,
            // instances compare by reference.
            this.Name = name;
            this.Type = type;
            this.GenerationStatus = generationStatus;
            this.RelatedUrp = relatedUrp;
        }
    }
}
