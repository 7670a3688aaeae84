namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile
{
    using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Class node changed file info.
    /// </summary>
    public class ClassNodeChangedFileInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassNodeChangedFileInfo" /> class.
        /// </summary>
        /// <param name="entryInfo">Repository entry info.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="entryInfo"/> is null.</exception>
        public ClassNodeChangedFileInfo(RepositoryEntryInfo entryInfo)
        {
            ArgumentChecker.CheckNull(entryInfo, nameof(entryInfo));

            // The ID comes from the GUID in the path; a path with no GUID yields whatever
            // GetContainedGuidInPath returns, and the constructor does not check it.
            this.Id = new ClassNodeId(entryInfo.Path.GetContainedGuidInPath());
            this.EntryInfo = entryInfo;
        }

        /// <summary>
        /// Gets class node ID.
        /// </summary>
        public ClassNodeId Id { get; private set; }

        /// <summary>
        /// Gets entry info.
        /// </summary>
        public RepositoryEntryInfo EntryInfo { get; private set; }
    }
}
