namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Engineered.Common;

    /// <summary>
    /// IO パラメータプロファイルの更新情報に必要な情報を格納するキャッシュクラスです。
    /// </summary>
    [DataContract]
    public class IOParameterProfileUpdateInfoCache : IIOParameterProfileUpdateInfoCache
    {
        #region Property

        /// <summary>
        /// IO パラメータプロファイル ID を取得します。
        /// </summary>
        /// <value>IO パラメータプロファイル ID。</value>
        [DataMember]
        public IOParameterProfileId Id { get; private set; }

        /// <summary>
        /// IO パラメータプロファイルの最終更新日時情報を取得します。
        /// </summary>
        /// <value>IO パラメータプロファイルの最終更新日時情報。</value>
        [DataMember]
        public IOParameterProfileModifiedToken LastModifiedToken { get; private set; }

        /// <summary>
        /// システムプロジェクト名を取得します。
        /// </summary>
        /// <value>システムプロジェクト名。</value>
        [DataMember]
        public SystemProjectName ProjectName { get; private set; }

        /// <summary>
        /// ステーション名を取得します。
        /// </summary>
        /// <value>ステーション名。</value>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// IO リスト名を取得します。
        /// </summary>
        /// <value>IO リスト名。</value>
        [DataMember]
        public string IOListName { get; private set; }

        /// <summary>
        /// 旧 IO 信号割付情報を RPR-IOSignalId のディクショナリ形式で取得します。
        /// </summary>
        /// <value>旧 IO 信号割付のディクショナリ。</value>
        [DataMember]
        public IDictionary<Rpr, List<IOSignalId>> ObsoleteIOSignals { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// IOParameterProfileUpdateInfoCache インスタンスを初期化します。
        /// </summary>
        /// <param name="id">IO パラメータプロファイル ID。</param>
        /// <param name="lastModifiedToken">IO パラメータプロファイルの最終更新日時情報。</param>
        /// <param name="projectName">システムプロジェクト名。</param>
        /// <param name="stationName">ステーション名。</param>
        /// <param name="iOListName">IO リスト名。</param>
        /// <param name="obsoleteIOSignals">旧 IO 信号割付情報の RPR-IOSignalId のディクショナリ。</param>
        public IOParameterProfileUpdateInfoCache(
            IOParameterProfileId id,
            IOParameterProfileModifiedToken lastModifiedToken,
            SystemProjectName projectName,
            StationName stationName,
            string iOListName,
            IDictionary<Rpr, List<IOSignalId>> obsoleteIOSignals)
        {
            // None of the six arguments is null-checked, so any of them can be null after
            // construction and consumers must allow for that.
            this.Id = id;
            this.LastModifiedToken = lastModifiedToken;
            this.ProjectName = projectName;
            this.StationName = stationName;
            this.IOListName = iOListName;
            // The dictionary and its signal lists are stored by reference, so later changes made
            // by the caller show through this cache.
            this.ObsoleteIOSignals = obsoleteIOSignals;
        }
        #endregion
    }
}
