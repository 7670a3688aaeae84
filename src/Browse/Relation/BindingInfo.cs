namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="IBindingInfo"/>のデフォルト実装です。
    /// </summary>
    internal class BindingInfo : IBindingInfo
    {
        /// <summary>
        /// <see cref="Common.Environment.Information.VijeoProjectDataDirectory"/>直下の任意のVijeoプロジェクトのIDを取得します。
        /// </summary>
        public SystemProjectId VPProjectId { get; private set; }

        /// <summary>
        /// VPプロジェクトに存在する任意のステーションのステーション名を取得します。
        /// </summary>
        public StationName StationName { get; private set; }

        /// <summary>
        /// ステーション名フォルダ直下にある任意の図形モジュールを取得します。
        /// </summary>
        public DrawingModule DrawingModule { get; private set; }

        /// <summary>
        /// 対象の図形モジュールが対象のクラスモジュールに紐づいているかを取得します。
        /// </summary>
        public bool IsBounden { get; private set; }

        /// <summary>
        /// <see cref="BindingInfo"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="vpProjectId">VPプロジェクトのID。</param>
        /// <param name="stationName">ステーション名。</param>
        /// <param name="drawingModule">図形モジュール。</param>
        /// <param name="isBounden">図形モジュールとクラスモジュールが紐づいている場合はtrue。そうではない場合はfalse。</param>
        public BindingInfo(SystemProjectId vpProjectId, StationName stationName, DrawingModule drawingModule, bool isBounden)
        {
            // No validation is done; IsBounden is taken from the caller and not derived from the
            // drawing module.
            VPProjectId = vpProjectId;
            StationName = stationName;
            DrawingModule = drawingModule;
            IsBounden = isBounden;
        }
    }
}
