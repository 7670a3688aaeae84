namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// ファイルの編集状態
	/// 
	/// DataSet上でのファイルの扱いに利用される情報となる。
	/// 削除されたファイルは、urp ファイルに書かれていない状態になるためファイルを検索し、
	/// 存在しないファイルと FileIndex や IO の持つパスを比較することで判断する。
	/// </summary>
	public enum EngineeredFileState
	{
		/// <summary>
		/// ファイルの状態に変更なし。
		/// </summary>
		Unchanged = 0,
		/// <summary>
		/// Added and Modified take the implicit values 1 and 2 from Unchanged = 0, and Deleted
		/// takes 3.
		/// </summary>
		Added,
		Modified,
		/// <summary>
		/// 編集処理において、ファイルをDataSetに読み込まなかったファイルに対してはDeleted扱いになる。
		/// </summary>
		Deleted
	}
}
