using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// A surrogate class of serializable row.<BR/>
	/// </summary>
	public interface IRowSurrogated
	{
		/// <summary>
		/// The path of the file the row belongs to.
		/// </summary>
		Rpr Path { get; }
		IDictionary<string, ICellSurrogated> CellDic { get; }
	}
}
