/*
 * Row-added callback that takes only the shared row-updated argument and no sender.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public delegate void AlarmAttributeRowAddedEventHandler(AlarmAttributeRowUpdatedEventArg arg);
}
