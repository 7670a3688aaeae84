/*
 * Check-out notification callback that also passes the sender.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public delegate void IODataNotifyCheckOutFilesEventHandler_(object sender, IODataNotifyCheckOutFilesEventArg arg);
}
