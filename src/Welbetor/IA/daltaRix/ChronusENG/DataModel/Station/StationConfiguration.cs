using Welbetor.IA.daltaRix.ChronusENG.Services;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Station
{
    /// <summary>
    /// One station of a station configuration.
    /// </summary>
    public class StationConfiguration
    {
        /// <summary>
        /// Gets or sets the station name.
        /// </summary>
        public StationName Name { get; set; }
    }
}
