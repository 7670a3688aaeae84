/*
 * Declares a row tied to a Urp, whose cells are read by index or column name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IRow
	{
		Urp Urp { get; }
		ICell this[int i] { get; }
		ICell this[string columnName] { get; }
		bool IsExisting(string columnName);
		int GetColumnCount();
		object GetRowKey();
	}
}
