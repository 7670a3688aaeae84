using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// A surrogate class of Serializable cell of data model.
	/// </summary>
	public interface ICellSurrogated
	{
		/// <summary>
		/// Gets the column name of cell.
		/// </summary>
		string ColumnName { get; }

		/// <summary>
		/// Gets the value of cell.
		/// </summary>
		object Value { get; }
	}
}
