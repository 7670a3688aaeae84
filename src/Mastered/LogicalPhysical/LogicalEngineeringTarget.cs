using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical {
    /// <summary>
    /// This class indicates a logical engineering target data.
    /// </summary>
    [DataContract]
    public class LogicalEngineeringTarget: ILogicalEngineeringTarget {
        /// <summary>
        /// Gets the name of the p i d tag.
        /// </summary>
        /// <value>
        /// The name of the p i d tag.
        /// </value>
        [DataMember]
        public string PIDTagName { get; private set; }

        /// <summary>
        /// Gets the name of the element.
        /// </summary>
        /// <value>
        /// The name of the element.
        /// </value>
        [DataMember]
        public string ElementName { get; private set; }

        /// <summary>
        /// Gets the name of the IO tag.
        /// </summary>
        /// <value>
        /// The name of the IO tag.
        /// </value>
        [DataMember]
        public string IOTagName { get; private set; }

        /// <summary>
        /// Gets the module identifier.
        /// </summary>
        /// <value>
        /// The module identifier.
        /// </value>
        [DataMember]
        public ApplicationModuleId ModuleId { get; private set; }

        /// <summary>
        /// Gets the application path.
        /// </summary>
        /// <value>
        /// The application path.
        /// </value>
        [DataMember]
        public string ApplicationStructurePath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogicalEngineeringTarget"/> class.
        /// </summary>
        /// <param name="pidTagName">Name of the p i d tag.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="ioTagName">Name of the io tag.</param>
        /// <param name="moduleId">The module identifier.</param>
        /// <param name="applicationStructurePath">The application path.</param>
        public LogicalEngineeringTarget(string pidTagName, string elementName, string ioTagName, ApplicationModuleId moduleId, string applicationStructurePath) {
            // The logical side of a logical-to-physical relation. Values are stored as given, and
            // any of them may be null.
            this.PIDTagName = pidTagName;
            this.ElementName = elementName;
            this.IOTagName = ioTagName;
            this.ModuleId = moduleId;
            this.ApplicationStructurePath = applicationStructurePath;
        }
    }
}
