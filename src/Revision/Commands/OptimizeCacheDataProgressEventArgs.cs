/*
 * Progress event data that adds a text message to the base progress, total and cancel flag; the
 * copying constructors take those three values from an existing ProgressEventArgs, with the
 * message defaulting to empty.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
	public class OptimizeCacheDataProgressEventArgs : ProgressEventArgs
	{
		public string Message { get; private set; }

		public OptimizeCacheDataProgressEventArgs(string message, long progress, long totalProgress, bool canCancel) : base(progress, totalProgress, canCancel)
		{
			Message = message;
		}

		public OptimizeCacheDataProgressEventArgs(ProgressEventArgs e) : this(string.Empty, e)
		{
		}

		public OptimizeCacheDataProgressEventArgs(string message, ProgressEventArgs e) : base(e.Progress, e.TotalProgress, e.CanCancel)
		{
			Message = message;
		}
	}
}
