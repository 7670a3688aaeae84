namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    using System;

    /// <summary>
    /// Provide specified arguments for the event.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// A special value provided to allow the last Progress value to be re-used in a new event.
        /// </summary>
        public const long KeepLastProgress = -1;

        /// <summary>
        /// Value of progress.
        /// </summary>
        private long progress_;

        /// <summary>
        /// Value of total progresss.
        /// </summary>
        private long totalProgress_;

        /// <summary>
        /// Value of can cancell.
        /// </summary>
        private bool canCancel_;

        /// <summary>
        /// Value of canceled.
        /// </summary>
        private bool isCanceled_;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="progress">progress.</param>
        /// <param name="totalProgress">total progress.</param>
        /// <param name="canCancel">can cancel.</param>
        public ProgressEventArgs(long progress, long totalProgress, bool canCancel)
        {
            // A progress of KeepLastProgress (-1) asks for the previous Progress value to be
            // reused; no range is checked, so other negatives pass through unchanged.
            this.progress_ = progress;
            this.totalProgress_ = totalProgress;
            this.canCancel_ = canCancel;
            // Each event starts out not canceled; a handler sets IsCanceled to ask for a stop,
            // which is only meaningful when CanCancel is true.
            this.isCanceled_ = false;
        }

        /// <summary>
        /// Gets the value of progress.
        /// </summary>
        public long Progress
        {
            get { return this.progress_; }
        }

        /// <summary>
        /// Gets the value of total progress.
        /// </summary>
        public long TotalProgress
        {
            get { return this.totalProgress_; }
        }

        /// <summary>
        /// Gets a value indicating whether this is can cancel.
        /// </summary>
        public bool CanCancel
        {
            get { return this.canCancel_; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is canceled.
        /// </summary>
        /// <value>
        /// true if this instance is canceled; otherwise, false.
        /// </value>
        public bool IsCanceled
        {
            get { return this.isCanceled_; }
            set { this.isCanceled_ = value; }
        }
    }
}
