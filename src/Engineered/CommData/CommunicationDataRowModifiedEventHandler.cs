namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// 通信データコレクションにデータが変更された後に呼び出されるイベントハンドラ
	/// </summary>
	/// <seealso cref="CommunicationDataCollection"/>
	public delegate void CommunicationDataRowModifiedEventHandler(object sender, CommunicationDataRowUpdatedEventArg e);
}
