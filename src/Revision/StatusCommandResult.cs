namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// StatusCommandResult.
    /// </summary>
    public class StatusCommandResult
    {
        /// <summary>
        /// Gets Urp.
        /// </summary>
        public Urp Urp { get; private set; }

        /// <summary>
        /// Gets LocalContentStatus.
        /// </summary>
        public Status LocalContentStatus { get; private set; }

        /// <summary>
        /// Gets LocalPropertyStatus.
        /// </summary>
        public Status LocalPropertyStatus { get; private set; }

        /// <summary>
        /// Gets LocalLockOwner.
        /// </summary>
        public string LocalLockOwner { get; private set; }

        /// <summary>
        /// Gets RemoteLockOwner.
        /// </summary>
        public string RemoteLockOwner { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusCommandResult"/> class.
        /// </summary>
        /// <param name="urp">urp.</param>
        /// <param name="localContentStatus">localContentStatus.</param>
        /// <param name="localPropertyStatus">localPropertyStatus.</param>
        /// <param name="localLockOwner">localLockOwner.</param>
        /// <param name="remoteLockOwner">remoteLockOwner.</param>
        public StatusCommandResult(
            Urp urp,
            Status localContentStatus,
            Status localPropertyStatus,
            string localLockOwner,
            string remoteLockOwner = null)
        {
            // The remote lock owner is optional and stays null when only local status is known.
            this.Urp = urp;
            this.LocalContentStatus = localContentStatus;
            this.LocalPropertyStatus = localPropertyStatus;
            this.LocalLockOwner = localLockOwner;
            this.RemoteLockOwner = remoteLockOwner;
        }
    }
}
