namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums
{
    /// <summary>
    /// クラスツリーのノード直下の種類を区別するための列挙子型。
    /// </summary>
    public enum ClassModuleTreeType
    {
        /// <summary>
        /// 未指定。
        /// </summary>
        None,

        /// <summary>
        /// モジュールルートの直下にあるクラスモジュール及びクラスフォルダを表す。
        /// </summary>
        Modules,

        /// <summary>
        /// グループクラスモジュールのルートへのポインタを持つノードを表す。
        /// </summary>
        GroupModules
    }
}
