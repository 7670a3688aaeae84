/*
 * Row-deleted callback, using the same argument type as the added and modified callbacks.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public delegate void AlarmAttributeRowDeletedEventHandler(AlarmAttributeRowUpdatedEventArg arg);
}
