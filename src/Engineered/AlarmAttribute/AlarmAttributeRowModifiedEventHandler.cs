/*
 * Row-modified callback, sharing the row-updated argument type and taking no sender.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public delegate void AlarmAttributeRowModifiedEventHandler(AlarmAttributeRowUpdatedEventArg arg);
}
