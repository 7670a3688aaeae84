namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// 通信データコレクションにデータが削除された後に呼び出されるイベントハンドラ
	/// </summary>
	/// <seealso cref="CommunicationDataCollection"/>
	public delegate void CommunicationDataRowDeletedEventHandler(object sender, CommunicationDataRowUpdatedEventArg e);
}
