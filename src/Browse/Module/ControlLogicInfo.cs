namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
    using global::System.Globalization;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// コントロールロジックに関する情報を表すクラスです。
    /// </summary>
    [DataContract]
    public class ControlLogicInfo
    {
        #region Static member

        /// <summary>
        /// コントロールロジックに関する情報の version 属性の初期値を取得します。
        /// </summary>
        /// <remarks>
        /// 0 以上の値である場合、作画でコントロールロジックが編集され再ロードすべきことを表します。
        /// 負の値である場合、作画でコントロールロジックが編集されても再ロード不要であることを表します。
        /// </remarks>
        public static readonly int VersionInitialValue;
        #endregion

        #region Property

        /// <summary>
        /// Version の値を取得します。
        /// </summary>
        /// <remarks>
        /// 0 以上の値である場合、作画でコントロールロジックが編集されていることを表します。
        /// 負の値である場合、作画でコントロールロジックが編集されていないことを表します。
        /// </remarks>
        [DataMember]
        public int Version { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// ControlLogicInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="version">コントロールロジックに関するバージョン。</param>
        public ControlLogicInfo(int version)
        {
            // The sign carries meaning: zero or above marks logic edited in drawing, a negative
            // value marks it unedited.
            this.Version = version;
        }
        #endregion

        #region Override

        /// <summary>
        /// このクラスの情報を分かる形式に編成した文字列を返します。
        /// </summary>
        /// <returns>文字列。</returns>
        public override string ToString()
        {
            // Invariant culture keeps the number format the same on every locale.
            return string.Format(CultureInfo.InvariantCulture, "Version={0}", this.Version);
        }
        #endregion
    }
}
