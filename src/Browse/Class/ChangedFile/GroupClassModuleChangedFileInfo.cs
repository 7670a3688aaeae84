namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Group class module changed file info.
    /// </summary>
    public class GroupClassModuleChangedFileInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupClassModuleChangedFileInfo" /> class.
        /// </summary>
        /// <param name="entryInfo">Repository entry info.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="entryInfo"/> is null.</exception>
        public GroupClassModuleChangedFileInfo(RepositoryEntryInfo entryInfo)
        {
            // Throws before the GUID is read, so Id is never derived from a null entry.
            ArgumentChecker.CheckNull(entryInfo, nameof(entryInfo));

            this.Id = new GroupClassModuleId(entryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = entryInfo;
        }

        /// <summary>
        /// Gets group class module ID.
        /// </summary>
        public GroupClassModuleId Id { get; private set; }

        /// <summary>
        /// Gets entry info.
        /// </summary>
        public RepositoryEntryInfo EntryInfo { get; private set; }
    }
}
