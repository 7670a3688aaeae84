namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// IIORowは各IOクラスが分配するIRow。
	/// 
	/// IRow を継承する。
	/// </summary>
	public interface IIORow : IRow, System.Collections.Generic.IEnumerable<ICell>
	{
		/// <summary>
		/// 行のIdを取得する。
		/// </summary>
		IOSignalId Id { get; } 

		/// <summary>
		/// Excelの行が示すファイル。
		/// </summary>
		Urp Urp{ get;set; }
	}
}
