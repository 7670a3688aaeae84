namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules
{
    /// <summary>
    /// File attached to a modpack.
    /// </summary>
    public class AttachmentFileDetails
    {
        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        public string FileName { get; set; }
    }
}
