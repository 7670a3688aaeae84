using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile
{
    /// <summary>
    /// Represents changed file infomation of a group application module.
    /// </summary>
    public class GroupApplicationModuleChangedFileInfo
    {
        /// <summary>
        /// Gets an ID of a group application module.
        /// </summary>
        public GroupApplicationModuleId Id { get; private set; }

        /// <summary>
        /// Gets an object informing history of update for a group application module.
        /// </summary>
        public RepositoryEntryInfo EntryInfo { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupApplicationModuleChangedFileInfo"/>.
        /// </summary>
        /// <param name="entryInfo">Object informing history of update for a group application module.</param>
        public GroupApplicationModuleChangedFileInfo(RepositoryEntryInfo entryInfo)
        {
            // The entry must be non-null because its path is read right away to find the ID.
            ArgumentChecker.CheckNull(entryInfo, "entryInfo");

            // Set Id.
            Id = new GroupApplicationModuleId(entryInfo.Path.GetContainedGuidInPath());

            // The whole entry is kept, so its action and path stay available next to the parsed
            // ID.
            EntryInfo = entryInfo;
        }
    }
}
