using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical {
    /// <summary>
    /// This class indicates a relationship between logical engineering target and physical engineering target.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LogicalEngineeringTarget))]
    [KnownType(typeof(PhysicalEngineeringTarget))]
    public class LogicalPhysicalRelation : ILogicalPhysicalRelation {
        /// <summary>
        /// Gets the logical engineering target.
        /// </summary>
        /// <value>
        /// The logical.
        /// </value>
        [DataMember]
        public ILogicalEngineeringTarget Logical { get; private set; }

        /// <summary>
        /// Gets the physical engineering target.
        /// </summary>
        /// <value>
        /// The physical.
        /// </value>
        [DataMember]
        public IPhysicalEngineeringTarget Physical { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalPhysicalRelation"/> class.
        /// </summary>
        /// <param name="logical">The logical.</param>
        /// <param name="physical">The physical.</param>
        public LogicalPhysicalRelation(ILogicalEngineeringTarget logical, IPhysicalEngineeringTarget physical) {
            // Both sides are stored as given. NarrowRelations dereferences Physical, so a null
            // Physical breaks filtering.
            this.Logical = logical;
            this.Physical = physical;
        }
    }
}
