namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="IAlarmProfileInfo"/>実装クラスです。
    /// </summary>
    public class AlarmProfileInfo : IAlarmProfileInfo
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
        /// モジュールコレクションを取得します。
        /// </summary>
        public IModuleCollection Modules { get; private set; }

        /// <summary>
        /// <see cref="AlarmProfileInfo"/>のインスタンスを生成します。
        /// </summary>
        /// <param name="id">AlarmProfileID。</param>
        /// <param name="revision">Revision。</param>
        /// <param name="moduleCollection">モジュールコレクション。</param>
        public AlarmProfileInfo(AlarmProfileId id, 
                                AlarmProfileRevision revision, 
                                IModuleCollection moduleCollection)
        {
            // All values are stored unchecked and by reference, so a null module collection is
            // passed through to callers.
            Id = id;
            Revision = revision;
            Modules = moduleCollection;
        }
    }
}
