namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums
{
    /// <summary>
    /// グループクラスモジュールの図形が表すモジュールのタイプを定義する。
    /// </summary>
    public enum ClassModuleType
    {
        /// <summary>
        /// 未指定。
        /// </summary>
        None,

        /// <summary>
        /// グループクラスモジュールに直接存在するクラスモジュールを表す。
        /// </summary>
        Module,

        /// <summary>
        /// グループクラスモジュールに対しショートカットを張られるクラスモジュールを表す。
        /// </summary>
        Shortcut,
    }
}
