using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic {
    /// <summary>
    /// This class contains the dependencies between control logic items.
    /// </summary>
    [DataContract]
    [KnownType(typeof(Dependency))]
    public class ControlLogicDependency : IControlLogicDependency {
        /// <summary>
        /// The list of dependencies.
        /// </summary>
        [DataMember(Name = "_dependency")]
        private List<IDependency> _dependency;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlLogicDependency"/> class with no
        /// dependency.
        /// </summary>
        public ControlLogicDependency() {
            this._dependency = new List<IDependency>();
        }

        /// <summary>
        /// Gets the dependencies.
        /// </summary>
        public IList<IDependency> Dependency {
            get {
                return this._dependency;
            }
        }

        /// <summary>
        /// Adds the dependencies.
        /// </summary>
        /// <param name="dependencys">The dependencies.</param>
        public void AddDependency(IList<IDependency> dependencys) {
            this._dependency.AddRange(dependencys);
        }
    }
}
