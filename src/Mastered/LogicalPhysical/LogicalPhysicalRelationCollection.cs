using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical {
    /// <summary>
    /// This class contains a list of LogicalPhysicalRelation.
    /// </summary>
    [DataContract]
    [KnownType(typeof(LogicalPhysicalRelation))]
    public class LogicalPhysicalRelationCollection : ILogicalPhysicalRelationCollection {
        /// <summary>
        /// The list of LogicalPhysicalRelation.
        /// </summary>
        [DataMember(Name = "_relations")]
        private List<ILogicalPhysicalRelation> _relations;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalPhysicalRelationCollection"/> class.
        /// </summary>
        public LogicalPhysicalRelationCollection() {
            // Starts empty, so a collection returned early by the accessor has Relations empty
            // rather than null.
            this._relations = new List<ILogicalPhysicalRelation>();
        }

        /// <summary>
        /// Gets the relations.
        /// </summary>
        /// <value>
        /// The relations.
        /// </value>
        public IList<ILogicalPhysicalRelation> Relations {
            get {
                // Returns the live list, so callers can modify it. After NarrowRelations, this
                // returns a different list instance.
                return _relations;
            }
        }


        /// <summary>
        /// Adds the relations.
        /// </summary>
        /// <param name="relations">The relations.</param>
        public void AddRelations(IList<ILogicalPhysicalRelation> relations) {
            // Appends the items in order without removing duplicates. A null argument throws.
            _relations.AddRange(relations);
        }


        /// <summary>
        /// Narrows the relations.
        /// </summary>
        /// <param name="systemProjectId">The system project identifier.</param>
        /// <param name="stationName">The station name.</param>
        public void NarrowRelations(SystemProjectId systemProjectId, StationName stationName) {
            // Keeps only relations whose physical target matches both the system project and the
            // station, using Equals on each. Any relation with a null Physical, SystemProjectId or
            // StationName throws.
            _relations = _relations.Where(item =>
                 item.Physical.SystemProjectId.Equals(systemProjectId) &&
                 item.Physical.StationName.Equals(stationName)).ToList();
        }
    }
}
