namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    /// <summary>
    /// This class provides the archive/unarchive progress
    /// </summary>
    public class FileArchiverProgress
    {
        /// <summary>
        /// Name of progress
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Message of progress
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Step
        /// </summary>
        public int Step { get; private set; }

        /// <summary>
        /// Max
        /// </summary>
        public int Max { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of progress</param>
        /// <param name="message">Message of progress</param>
        /// <param name="max">The number of archive file</param>
        public FileArchiverProgress(string name, string message, int max)
        {
            this.Name = name;
            this.Message = message;
            this.Step = 0;
            this.Max = max;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="max">The number of archive file</param>
        public FileArchiverProgress(int max)
        {
            // Name and Message stay null with this constructor, so consumers must allow for that.
            this.Step = 0;
            this.Max = max;
        }

        /// <summary>
        /// Increases step number
        /// </summary>
        /// <param name="aditionalStep">The number of steps to add.</param>
        public void IncreaseStep(int aditionalStep)
        {
            this.Step += aditionalStep;
            // Caps Step at Max; when Max is 0, Step stays 0 however many lines arrive.
            if (this.Step > this.Max)
            {
                this.Step = this.Max;
            }
        }

        /// <summary>
        /// Completes: Step is set to Max.
        /// </summary>
        public void Complete()
        {
            // Forces the bar full even when the counted lines didn't reach Max.
            this.Step = this.Max;
        }
    }
}
