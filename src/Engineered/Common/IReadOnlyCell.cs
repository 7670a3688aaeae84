using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// A read-only class of cell.
	/// </summary>
	public interface IReadOnlyCell
	{
		/// <summary>
		/// Gets the column name of cell.
		/// </summary>
		string ColumnName { get; }

		/// <summary>
		/// Gets the value of cell.
		/// </summary>
		object Value { get; }

		/// <summary>
		/// Gets the type of value.
		/// </summary>
		Type ValueType{ get; }
	}
}
