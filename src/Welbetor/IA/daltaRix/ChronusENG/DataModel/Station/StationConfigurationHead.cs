using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Station
{
    /// <summary>
    /// Head of a station configuration file: the file's header fields and its stations in the
    /// order they were registered.
    /// </summary>
    public class StationConfigurationHead
    {
        private readonly List<StationConfiguration> stationConfigurations = new List<StationConfiguration>();

        /// <summary>
        /// Initializes a new instance with the header fields and no stations.
        /// </summary>
        public StationConfigurationHead(string fileId, string editorId, string projectName, string computerName)
        {
            this.FileId = fileId;
            this.EditorId = editorId;
            this.ProjectName = projectName;
            this.ComputerName = computerName;
        }

        /// <summary>
        /// Gets the file ID.
        /// </summary>
        public string FileId { get; private set; }

        /// <summary>
        /// Gets the ID of the editor that wrote the file.
        /// </summary>
        public string EditorId { get; private set; }

        /// <summary>
        /// Gets the project name.
        /// </summary>
        public string ProjectName { get; private set; }

        /// <summary>
        /// Gets the name of the computer that wrote the file.
        /// </summary>
        public string ComputerName { get; private set; }

        /// <summary>
        /// Gets the stations.
        /// </summary>
        public IEnumerable<StationConfiguration> StationConfigurations
        {
            get { return this.stationConfigurations; }
        }

        /// <summary>
        /// Adds a station at the end.
        /// </summary>
        public void Register(StationConfiguration stationConfiguration)
        {
            this.stationConfigurations.Add(stationConfiguration);
        }
    }
}
