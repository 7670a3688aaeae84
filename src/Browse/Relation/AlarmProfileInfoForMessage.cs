/*
 * Holds an alarm profile's id, its revision and the message collection linked to it, as read-only
 * properties that are filled once by the constructor.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="IAlarmProfileInfoForMessage"/>実装クラスです。
    /// </summary>
    public class AlarmProfileInfoForMessage : IAlarmProfileInfoForMessage 
    {
        /// <summary>
        /// アラームプロファイルのIDを取得します。
        /// </summary>
        public AlarmProfileId Id { get; private set; }

        /// <summary>
        /// アラームプロファイルのリビジョンを取得します。
        /// </summary>
        public AlarmProfileRevision Revision { get; private set; }

        /// <summary>
        /// メッセージ情報を取得します。
        /// </summary>
        public IMessageCollection Messages { get; private set; }

        /// <summary>
        /// <see cref="AlarmProfileInfoForMessage"/>クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="id">AlarmProfileId。</param>
        /// <param name="revision">Revision。</param>
        /// <param name="messageCollection">メッセージコレクション。</param>
        public AlarmProfileInfoForMessage(AlarmProfileId id,
                                          AlarmProfileRevision revision,
                                          IMessageCollection messageCollection)
        {
            // All three arguments are stored as given, with no null checks. The message collection
            // is kept by reference, so later changes made through the caller's object show up in
            // Messages.
            Id = id;
            Revision = revision;
            Messages = messageCollection;
        }
    }
}
