using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines the additional information for ChangeSetInformation.
    /// </summary>
    public class AdditionalChangeSetInformation
    {
        /// <summary>
        /// Gets or sets commit message for this ChangeSet.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets Modpack Id of this ChangeSet.
        /// </summary>
        public ModpackId ModpackId { get; set; }

        /// <summary>
        /// Initializes a new instance of the AdditionalChangeSetInformation calss.
        /// </summary>
        public AdditionalChangeSetInformation()
        {
            // Set default value.
            Message = null;
            // Both properties are null by default. Consumers must allow for a missing message or
            // ModpackId.
            ModpackId = null;
        }

        /// <summary>
        /// Initializes a new instance of the AdditionalChangeSetInformation calss.
        /// </summary>
        /// <param name="message">A commit message.</param>
        /// <param name="modpackId">The ID of Modpack.</param>
        public AdditionalChangeSetInformation(string message, ModpackId modpackId)
        {
            Message = message;
            ModpackId = modpackId;
        }

        /// <summary>
        /// Gets a new instance of the same value instance with this instance.
        /// </summary>
        /// <returns>A new instance of the same value instance with this instance.</returns>
        public AdditionalChangeSetInformation Clone()
        {
            // A shallow copy: the new instance shares the same ModpackId reference.
            return new AdditionalChangeSetInformation(this.Message, this.ModpackId);
        }
    }
}
