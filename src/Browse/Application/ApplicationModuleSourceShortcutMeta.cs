namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a location of the sources of group application module.
    /// </summary>
    [DataContract]
    public class ApplicationModuleSourceShortcutMeta
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationModuleSourceShortcutMeta"/> class.
        /// </summary>
        /// <param name="classModuleId">The class module id.</param>
        public ApplicationModuleSourceShortcutMeta(ClassModuleId classModuleId)
        {
            // Rejects a null id, so a constructed instance always has Id set; deserialization does
            // not run this check.
            ArgumentChecker.CheckNull(classModuleId, "classModuleId");
            this.Id = classModuleId;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public ClassModuleId Id { get; private set; }
    }
}
