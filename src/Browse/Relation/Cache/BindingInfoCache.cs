namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Runtime.Serialization;

    /// <summary>
    /// バインディング情報キャッシュクラスです。
    /// </summary>
    [DataContract]
    public class BindingInfoCache : IBindingInfoCache
    {
        #region Property

        /// <summary>
        /// VP プロジェクト ID を取得します。
        /// </summary>
        /// <value>VP プロジェクト ID。</value>
        [DataMember]
        public SystemProjectId VPProjectId { get; private set; }

        /// <summary>
        /// ステーション名を取得します。
        /// </summary>
        /// <value>ステーション名。</value>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// アプリケーションモジュールまたはクラスモジュールクラスの参照を取得します。
        /// </summary>
        /// <value>クラスモジュールまたはアプリケーションモジュールのクラス・オブジェクトの参照。</value>
        [DataMember]
        public DrawingModule DrawingModule { get; private set; }

        /// <summary>
        /// この作画要素が参照関係にあるかどうかを取得します。
        /// </summary>
        /// <value>参照関係にある場合は true。それ以外は false。</value>
        [DataMember]
        public bool IsBounden { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// BindingInfoCache クラスの新しいインスタンスを初期化します。
        /// バインドされていない場合に使用します。
        /// </summary>
        public BindingInfoCache()
        {
            // An unbound instance has all references null and IsBounden false; consumers should
            // test IsBounden before reading the others.
            this.VPProjectId = null;
            this.StationName = null;
            this.DrawingModule = null;
            this.IsBounden = false;
        }

        /// <summary>
        /// BindingInfoCache クラスの新しいインスタンスを初期化します。
        /// バインドされている場合に使用します。
        /// </summary>
        /// <param name="vpProjectId">VP プロジェクト ID。</param>
        /// <param name="stationName">ステーション名。</param>
        /// <param name="drawingModule">アプリケーションモジュールまたはクラスモジュールのクラス・オブジェクトの参照。</param>
        public BindingInfoCache(
            SystemProjectId vpProjectId,
            StationName stationName,
            DrawingModule drawingModule)
        {
            // IsBounden is true whenever this constructor is used, even if a null argument is
            // passed, since nothing is checked.
            this.VPProjectId = vpProjectId;
            this.StationName = stationName;
            this.DrawingModule = drawingModule;
            this.IsBounden = true;
        }
        #endregion
    }
}
