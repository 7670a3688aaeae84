using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic {
    /// <summary>
    /// This class indicates a dependency from one control logic item to another.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ControlLogicItem))]
    public class Dependency : IDependency {
        /// <summary>
        /// Gets the source item.
        /// </summary>
        [DataMember]
        public IControlLogicItem Source { get; private set; }

        /// <summary>
        /// Gets the destination item.
        /// </summary>
        [DataMember]
        public IControlLogicItem Destination { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dependency"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        public Dependency(IControlLogicItem source, IControlLogicItem destination) {
            this.Source = source;
            this.Destination = destination;
        }
    }
}
