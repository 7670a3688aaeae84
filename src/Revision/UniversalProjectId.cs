namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines a universal ID of a project.
    /// </summary>
    public class UniversalProjectId
    {
        /// <summary>
        /// Gets the URL of server.
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// Gets the project ID.
        /// </summary>
        public ProjectId ProjectId { get; private set; }

        /// <summary>
        /// Initializes a new instance of the UniversalProjectId class.
        /// </summary>
        /// <param name="server">URL of server.</param>
        /// <param name="projectId">Project ID.</param>
        public UniversalProjectId(string server, ProjectId projectId)
        {
            // Neither value is checked, so Server or ProjectId may be null.
            this.Server = server;
            this.ProjectId = projectId;
        }
    }
}
