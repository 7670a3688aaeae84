/*
 * Immutable snapshot of one RS station, filled once in the constructor from the sub-caches of an
 * IRSStationInfoCache plus three URPs passed separately. Every setter is private, so values do not
 * change after construction, and the regions group the properties by the sub-cache they come from.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.SCSProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// RSステーション情報クラスです。
    /// </summary>
    public class RSStationInfo : IRSStationInfo
    {
        #region StationMetaCache

        /// <summary>
        /// ステーション名を取得、または設定します。
        /// </summary>
        public StationName Name { get; private set; }

        #endregion

        #region StationConfigurationCache

        /// <summary>
        /// ステーション構成での名前を取得、または設定します。
        /// </summary>
        public StationName NameInStnConf { get; private set; }

        /// <summary>
        /// RSステーションカテゴリを取得、または設定します。
        /// </summary>
        public RSProjectStationCategory Category { get; private set; }

        /// <summary>
        /// ステーションタイプを取得、または設定します。
        /// </summary>
        public string StationType { get; private set; }

        /// <summary>
        /// RSでのステーションタイプを取得、または設定します。
        /// </summary>
        public string StationTypeInRS { get; private set; }

        /// <summary>
        /// エンジニアリング上でのエイリアスを取得、または設定します。
        /// </summary>
        public string AliasName { get; private set; }

        /// <summary>
        /// コメントを取得、または設定します。
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// サポートされているEditor Typeフラグを取得、または設定します。
        /// </summary>
        public StationSupportedEditors SupportedEditor { get; private set; }

        #endregion

        #region StationRelatedUrpCache

        /// <summary>
        /// 関連する URP を取得、または設定します。
        /// </summary>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// 関連するソース プロジェクト URP を取得、または設定します。
        /// </summary>
        public Urp SourceRelatedUrp { get; private set; }

        /// <summary>
        /// 関連するプロジェクト URP を取得、または設定します。
        /// </summary>
        public Urp ProjectRelatedUrp { get; private set; }

        #endregion

        #region StationProjectAttributesCache

        /// <summary>
        /// ステーション名(ProjectAttributesから取得)を取得、または設定します。
        /// </summary>
        public StationName NameInProjectAtr { get; private set; }

        /// <summary>
        /// DBリビジョンを取得、または設定します。
        /// </summary>
        public string DBRevision { get; private set; }

        /// <summary>
        /// 属性を取得、または設定します。
        /// </summary>
        public ProjectAttributes Attribute { get; private set; }

        /// <summary>
        /// 作成リビジョンを取得、または設定します。
        /// </summary>
        public string CreateRevision { get; private set; }
        #endregion
        #region StationSafetyDataCache

        /// <summary>
        /// Profisafe認定である事を示す値を取得、または設定します。
        /// </summary>
        public bool IsProfisafeCertified { get; private set; }
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="cache">RSステーション情報キャッシュ。</param>
        /// <param name="relatedUrp">関連するURP。</param>
        /// <param name="sourceRelatedUrp">関連するソースプロジェクトURP。</param>
        /// <param name="projectRelatedUrp">関連するプロジェクトURP。</param>
        public RSStationInfo(IRSStationInfoCache cache, Urp relatedUrp, Urp sourceRelatedUrp, Urp projectRelatedUrp)
        {
            // Only cache itself is checked; its sub-caches are read without checks, so each must
            // be present or construction fails with NullReferenceException.
            if (cache == null)
            {
                throw new global::System.ArgumentNullException("cache");
            }

            // Three station names are kept side by side, from the cache itself, the station
            // configuration and the project attributes, and none is compared with the others.
            this.Name = cache.Name;
            this.NameInStnConf = cache.StnConfCache.Name;
            // Category is copied from the configuration cache, not derived from the name through
            // the category converter.
            this.Category = cache.StnConfCache.Category;
            // StationType comes from the meta cache, while StationTypeInRS comes from the
            // configuration cache.
            this.StationType = cache.StnMetaCache.StationType;
            this.StationTypeInRS = cache.StnConfCache.StationTypeInRS;
            this.AliasName = cache.StnConfCache.AliasName;
            // Comment is taken from the project properties sub-cache.
            this.Comment = cache.ProjectPropCache.Comment;
            this.SupportedEditor = cache.StnConfCache.SupportedEditor;
            // The three URPs are stored as given, without null checks.
            this.RelatedUrp = relatedUrp;
            this.SourceRelatedUrp = sourceRelatedUrp;
            this.ProjectRelatedUrp = projectRelatedUrp;
            this.NameInProjectAtr = cache.ProjectAtrCache.Name;
            // DBRevision and CreateRevision stay strings as the cache holds them; nothing is
            // parsed here.
            this.DBRevision = cache.ProjectAtrCache.DBRevision;
            this.Attribute = cache.ProjectAtrCache.Attribute;
            this.CreateRevision = cache.ProjectAtrCache.CreateRevision;
            // The safety flag is the only value read from the safety data sub-cache.
            this.IsProfisafeCertified = cache.StnSafetyDataCache.IsProfisafeCertified;
        }
    }
}
