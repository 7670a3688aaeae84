namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;

    /// <summary>
    /// Provides methods to configure the Revision services GetLabelledFiles()
    /// </summary>
    public class GetLabelledFilesArgs
    {
        /// <summary>
        /// Gets the target LabelId.
        /// </summary>
        public LabelId LabelId { get; private set; }

        /// <summary>
        /// Gets a value indicating whether get recursive.
        /// </summary>
        public bool IsRecursive { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLabelledFilesArgs"/> class.
        /// </summary>
        /// <param name="labelId">An target LablelId.</param>
        /// <param name="isRecursive">Get recursive (or not).</param>
        /// <exception cref="ArgumentNullException"><paramref name="labelId">labelId</paramref> is null.</exception>
        public GetLabelledFilesArgs(LabelId labelId, bool isRecursive = false)
        {
            // The label is required up front so later listing calls can rely on LabelId never
            // being null; recursion defaults to off.
            if (labelId == null)
            {
                throw new ArgumentNullException(nameof(labelId));
            }

            this.LabelId = labelId;
            this.IsRecursive = isRecursive;
        }
    }
}
