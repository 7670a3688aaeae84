namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// 通信データコレクションにデータが追加された後に呼び出されるイベントハンドラ
	/// </summary>
	/// <seealso cref="CommunicationDataCollection"/>
	public delegate void CommunicationDataRowAddedEventHandler(object sender, CommunicationDataRowUpdatedEventArg e);
}
