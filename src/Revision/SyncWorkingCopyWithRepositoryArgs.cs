using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// This class will hold the parameters needed to synchronize the working copy with the repository.
    /// This class will make it easier for service endpoints to pass around arguments instead of passing them around individually,
    /// which may yield to errors.
    /// </summary>
    public class SyncWorkingCopyWithRepositoryArgs
    {
        /// <summary>
        /// Gets or sets the value of is recursive and if true children wiil be synhchronized
        /// </summary>
        public bool IsRecursive { get; set; }

        /// <summary>
        /// Gets or sets the value of Conflict Resolution Option. This determines wether or not to 
        /// ovverride yout local copy if conflict is occured.
        /// </summary>
        public ConflictResolutionOption ConflictResolutionOption { get; set; }

        /// <summary>
        /// Constructor that initializes the object with the needed values.
        /// </summary>
        public SyncWorkingCopyWithRepositoryArgs()
        {
            // Defaults: only the target itself is synchronized, and conflicts are settled with the
            // Server option.
            this.IsRecursive = false;
            this.ConflictResolutionOption = ConflictResolutionOption.Server;
        }

        /// <summary>
        /// Constructor that initializes the object with the needed values.
        /// </summary>
        public SyncWorkingCopyWithRepositoryArgs(bool isRecursive, ConflictResolutionOption conflictResolutionOption)
        {
            // No validation is done; any combination of recursion and conflict option is stored as
            // given.
            this.IsRecursive = isRecursive;
            this.ConflictResolutionOption = conflictResolutionOption;
        }
    }
}
