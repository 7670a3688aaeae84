namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.RS.IDefine
{
    /// <summary>
    /// Output configuration of an SCS project's I/O definitions: the project it belongs to and
    /// its version.
    /// </summary>
    public class IDefineConfigurationInfo
    {
        /// <summary>
        /// Gets or sets the project name.
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public string Version { get; set; }
    }
}
