namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
    using Engineered.TagParameter;
    using Util.Argument;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// モジュールが持つファンクションブロックの ID (切り捨て形式)と
    /// モジュールの ID をキーとする際に使用するクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(ApplicationModuleId))]
    [KnownType(typeof(ClassModuleId))]
    public class FunctionBlockIdInModuleKey
    {
        #region Property

        /// <summary>
        /// モジュール ID を取得します。
        /// </summary>
        /// <value>モジュール ID。</value>
        [DataMember]
        public GuidBase ModuleId { get; private set; }

        /// <summary>
        /// ファンクションブロック ID を取得します。
        /// </summary>
        /// <value>切り捨て形式のファンクションブロック ID。</value>
        [DataMember]
        public FunctionBlockId FunctionBlockId { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// 属性に値を格納し、FunctionBlockIdInModuleKey クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="moduleId">モジュール ID。</param>
        /// <param name="functionBlockId">切り捨て形式のファンクションブロック ID。</param>
        public FunctionBlockIdInModuleKey(GuidBase moduleId, FunctionBlockId functionBlockId)
        {
            // Both parts of the key are required; null is rejected before anything is stored.
            ArgumentChecker.CheckNull(moduleId, "moduleId");
            ArgumentChecker.CheckNull(functionBlockId, "functionBlockId");

            this.ModuleId = moduleId;
            this.FunctionBlockId = functionBlockId;
        }
        #endregion

        #region Override

        /// <summary>
        /// 比較します。
        /// </summary>
        /// <param name="obj">比較対象。</param>
        /// <returns>指定したオブジェクトと similar の場合　true、それ以外　false 。</returns>
        public override bool Equals(object obj)
        {
            // A null or foreign type gives false through the typed overload.
            var other = obj as FunctionBlockIdInModuleKey;
            return this.Equals(other);
        }

        /// <summary>
        /// このオブジェクトと指定した値が等しいかどうかを確認します。
        /// </summary>
        /// <param name="other">比較するオブジェクト。</param>
        /// <returns>値が等しい場合は true、それ以外は false。</returns>
        public bool Equals(FunctionBlockIdInModuleKey other)
        {
            if (other == null)
            {
                return false;
            }

            // Module ID is compared first; both parts must match for equality.
            if (!this.ModuleId.Equals(other.ModuleId))
            {
                return false;
            }

            if (!this.FunctionBlockId.Equals(other.FunctionBlockId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ハッシュコードを返します。 
        /// </summary>
        /// <returns>ハッシュコード。</returns>
        public override int GetHashCode()
        {
            // Both members are included so that keys equal under Equals hash alike, provided the
            // member types hash consistently with their Equals.
            return new { this.ModuleId, this.FunctionBlockId }.GetHashCode();
        }
        #endregion
    }
}
