/*
 * Check-out notification callback that takes no sender.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public delegate void IODataNotifyCheckOutFilesEventHandler( IODataNotifyCheckOutFilesEventArg arg );
}
