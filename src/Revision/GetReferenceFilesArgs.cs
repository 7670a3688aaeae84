namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Arguments related to the arguments of the Revision services GetReferenceFiles()
    /// </summary>
    public class GetReferenceFilesArgs
    {
        /// <summary>
        /// Gets the target TargetChangeSetId.
        /// </summary>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// Gets a value indicating whether get recursive.
        /// </summary>
        public bool IsRecursive { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetReferenceFilesArgs"/> class.
        /// </summary>
        public GetReferenceFilesArgs()
        {
            // The parameterless form targets the latest change set without recursion, so callers
            // that just want the current files need no arguments.
            this.ChangeSetId = Welbetor.IA.daltaRix.ChronusENG.ChangeSetId.Latest;
            this.IsRecursive = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetReferenceFilesArgs"/> class.
        /// </summary>
        /// <param name="changeSetId">An target ChangeSetId.</param>
        /// <param name="isRecursive">Get recursive (or not).</param>
        /// <exception cref="ArgumentNullException"><paramref name="changeSetId">changeSetId</paramref> is null.</exception>
        /// <exception cref="ArgumentException"><paramref name="changeSetId">changeSetId</paramref> is not valid.</exception>
        public GetReferenceFilesArgs(ChangeSetId changeSetId, bool isRecursive)
        {
            if (changeSetId == null)
            {
                throw new ArgumentNullException(nameof(changeSetId));
            }

            // Null is rejected first so that IsValid can be called; an invalid id fails here
            // rather than later inside the listing call.
            if (!changeSetId.IsValid())
            {
                throw new ArgumentException("invalid ChangeSetId " + changeSetId, nameof(changeSetId));
            }

            this.ChangeSetId = changeSetId;
            this.IsRecursive = isRecursive;
        }

        /// <summary>
        /// Format a string include information property.
        /// </summary>
        /// <returns>Returns the formatted string.</returns>
        public override string ToString()
        {
            // Formats the id as a number through ToLong, so the output stays short in logs, e.g.
            // "ChangeSetId=42 IsRecursive=True".
            return string.Format(CultureInfo.CurrentCulture, "ChangeSetId={0} IsRecursive={1}", this.ChangeSetId.ToLong(), this.IsRecursive);
        }
    }
}
