using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents a metadata of a source information of an application module.
    /// </summary>
    [DataContract]
    public class ApplicationModuleSourceMeta
    {
        /// <summary>
        /// Gets or sets a source ID of an application module.
        /// </summary>
        [DataMember]
        public ClassModuleId Id { get; set; }

        /// <summary>
        /// Gets or sets a version information of an application module.
        /// </summary>
        /// <remarks>
        /// If the module's source is not specified, the value is null.
        /// </remarks>
        [DataMember]
        public ModuleVersionMeta Version { get; set; }

        /// <summary>
        /// Gets or sets a global version information of an application module.
        /// </summary>
        /// <remarks>
        /// If the module's source is not from Class Tab, the value is null.
        /// </remarks>
        [DataMember]
        public GlobalModuleVersionMeta GlobalVersion { get; set; }
    }
}
