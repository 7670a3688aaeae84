namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using Browse.System;
    using Util.Argument;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// シーケンスライブラリ割付キャッシュクラスです。
    /// </summary>
    [DataContract]
    public class SequenceLibraryAssignmentCache
    {
        #region Property

        /// <summary>
        /// システムプロジェクト ID とステーション名を取得します。
        /// </summary>
        /// <value>システムプロジェクト ID とステーション名の組み合わせ。</value>
        [DataMember]
        public SystemStationId SystemStationId { get; private set; }

        /// <summary>
        /// <see cref="SequenceLibraryName"/> と <see cref="ModuleType"/> の組み合わせを取得します。
        /// </summary>
        /// <value><see cref="SequenceLibraryName"/> と <see cref="ModuleType"/> の組み合わせ。</value>
        [DataMember]
        public SequenceLibraryNameTypePair NameTypePair { get; private set; }

        /// <summary>
        /// シーケンスライブラリの更新日時情報を取得します。
        /// </summary>
        /// <value>シーケンスライブラリの更新日時情報。</value>
        [DataMember]
        public string LastModifiedToken { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// SequenceLibraryAssignmentCache クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="systemStationId">システムプロジェクト ID とステーション名の組み合わせ。</param>
        /// <param name="nameTypePair"><see cref="SequenceLibraryName"/> と <see cref="ModuleType"/> の組み合わせ。</param>
        /// <param name="lastModifiedToken">シーケンスライブラリの更新日時情報。</param>
        public SequenceLibraryAssignmentCache(
            SystemStationId systemStationId,
            SequenceLibraryNameTypePair nameTypePair,
            string lastModifiedToken)
        {
            // All three arguments are checked before any is stored, so a failed check leaves no
            // half-filled instance.
            ArgumentChecker.CheckNull(systemStationId, "systemStationId");
            ArgumentChecker.CheckNull(nameTypePair, "nameTypePair");
            // A null token is rejected, but an empty string is accepted as a modified token.
            ArgumentChecker.CheckNull(lastModifiedToken, "lastModifiedToken");

            // The instance is immutable after this point except through serialization, which sets
            // the private setters directly.
            this.SystemStationId = systemStationId;
            this.NameTypePair = nameTypePair;
            this.LastModifiedToken = lastModifiedToken;
        }

        #endregion
    }
}
