using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical {
    /// <summary>
    /// This class indicates a physical engineering target data.
    /// </summary>
    [DataContract]
    public class PhysicalEngineeringTarget : IPhysicalEngineeringTarget {
        /// <summary>
        /// Gets the system project identifier.
        /// </summary>
        /// <value>
        /// The system project identifier.
        /// </value>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// Gets the name of the system project.
        /// </summary>
        /// <value>
        /// The name of the system project.
        /// </value>
        [DataMember]
        public SystemProjectName SystemProjectName { get; private set; }

        /// <summary>
        /// Gets the name of the station.
        /// </summary>
        /// <value>
        /// The name of the station.
        /// </value>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// Gets the train type.
        /// </summary>
        /// <value>
        /// The train type.
        /// </value>
        [DataMember]
        public TrainType TrainType { get; private set; }

        /// <summary>
        /// Gets the node number.
        /// </summary>
        /// <value>
        /// The node number.
        /// </value>
        [DataMember]
        public int NodeNumber { get; private set; }

        /// <summary>
        /// Gets the name of the IOM.
        /// </summary>
        /// <value>
        /// The name of the IOM.
        /// </value>
        [DataMember]
        public string IOMName { get; private set; }

        /// <summary>
        /// Gets the unit number.
        /// </summary>
        /// <value>
        /// The unit number.
        /// </value>
        [DataMember]
        public int UnitNumber { get; private set; }

        /// <summary>
        /// Gets the slot number.
        /// </summary>
        /// <value>
        /// The slot number.
        /// </value>
        [DataMember]
        public int SlotNumber { get; private set; }

        /// <summary>
        /// Gets the terminal number.
        /// </summary>
        /// <value>
        /// The terminal number.
        /// </value>
        [DataMember]
        public int TerminalNumber { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalEngineeringTarget" /> class.
        /// </summary>
        /// <param name="systemProjectId">The system project identifier.</param>
        /// <param name="systemProjectName">Name of the system project.</param>
        /// <param name="stationName">Name of the station.</param>
        /// <param name="trainType">Type of the train.</param>
        /// <param name="nodeNumber">The node number.</param>
        /// <param name="iomName">Name of the iom.</param>
        /// <param name="unitNumber">The unit number.</param>
        /// <param name="slotNumber">The slot number.</param>
        /// <param name="terminalNumber">The terminal number.</param>
        public PhysicalEngineeringTarget(SystemProjectId systemProjectId,
            SystemProjectName systemProjectName,
            StationName stationName,
            TrainType trainType,
            int nodeNumber,
            string iomName,
            int unitNumber,
            int slotNumber,
            int terminalNumber) {
            // Values are stored without range checks. Node, unit, slot and terminal numbers are
            // passed through exactly as supplied.
            this.SystemProjectId = systemProjectId;
            this.SystemProjectName = systemProjectName;
            this.StationName = stationName;
            this.TrainType = trainType;
            this.NodeNumber = nodeNumber;
            this.IOMName = iomName;
            this.UnitNumber = unitNumber;
            this.SlotNumber = slotNumber;
            this.TerminalNumber = terminalNumber;
        }
    }
}
