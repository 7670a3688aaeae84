using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical
{
    /// <summary>
    /// Represents a TrainType.
    /// This class is used for serialization and deserialization via the WCF service.
    /// </summary>
    [DataContract]
    public class TrainType
    {
        /// <summary>
        /// Gets the Name of TrainType.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Initialize a new instance of the TrainType class with specified parameters.
        /// </summary>
        /// <param name="name">Name of TrainType</param>
        public TrainType(string name)
        {
            // Stored unchecked, like the trend acquisition name. Deserialized instances bypass
            // this constructor.
            Name = name;
        }

        /// <summary>
        /// These static fields have no DataMember attribute, so they are never serialized. Clients
        /// must hold their own copies of these values.
        /// </summary>
        public static readonly string TypeIOM = "IOM";
        public static readonly string TypeIOM2 = "IOM2";
    }
}
