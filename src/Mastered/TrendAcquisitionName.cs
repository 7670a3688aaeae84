using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// Represents a TrendAcquisitionName.
    /// This class is used for serialization and deserialization via the WCF service.
    /// </summary>
    [DataContract]
    public class TrendAcquisitionName
    {
        /// <summary>
        /// Gets the Name of TrendAcquisitionName.
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// Initialize a new instance of the TrendAcquisitionName class with specified parameters.
        /// </summary>
        /// <param name="name">Name of TrendAcquisitionName</param>
        public TrendAcquisitionName(string name)
        {
            // The name is stored as given, with no check for null or empty. DataContractSerializer
            // skips this constructor when deserializing and fills the private setter directly, so
            // keep any validation out of here.
            Name = name;
        }
    }
}
