namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Provides arguments to configure getting the status.
    /// </summary>
    public class GetStatusArgs
    {
        /// <summary>
        /// Value depth is targetOnly.
        /// </summary>
        public Depth Depth { get; set; }

        /// <summary>
        /// Value retrieve all.
        /// </summary>
        public bool RetrieveAll { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetStatusArgs"/> class.
        /// </summary>
        public GetStatusArgs()
        {
            // By default only the target itself is queried, and only the entries the status call
            // picks by its own rule rather than every entry.
            this.Depth = Depth.TargetOnly;
            this.RetrieveAll = false;
        }
    }
}
