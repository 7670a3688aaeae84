namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a location of the sources of group application module.
    /// </summary>
    [DataContract]
    public class ApplicationFolderSourceMeta
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationFolderSourceMeta" /> class.
        /// </summary>
        /// <param name="classNodeId">The id of class node.</param>
        public ApplicationFolderSourceMeta(ClassNodeId classNodeId)
        {
            // The id must be non-null; the property is private set and only the serializer
            // otherwise assigns it.
            ArgumentChecker.CheckNull(classNodeId, "classNodeId");
            this.Id = classNodeId;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [DataMember]
        public ClassNodeId Id { get; private set; }
    }
}
