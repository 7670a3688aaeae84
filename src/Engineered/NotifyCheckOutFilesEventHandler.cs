/*
 * Check-out notification callback with a sender, used by the alarm attribute container's event.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public delegate void NotifyCheckOutFilesEventHandler(object sender, NotifyCheckOutFilesEventArg e);
    
}
