using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// One item of a modpack's custom data (a cause, category, priority, system or type), named by its ID.
    /// </summary>
    [DataContract]
    public class ModPackCustomDataItem
    {
        /// <summary>
        /// Initializes a new instance with the specified ID.
        /// </summary>
        /// <param name="id">The ID of the item.</param>
        public ModPackCustomDataItem(string id)
        {
            this.Id = id;
        }

        /// <summary>
        /// Gets the ID of the item.
        /// </summary>
        [DataMember]
        public string Id { get; private set; }
    }
}
