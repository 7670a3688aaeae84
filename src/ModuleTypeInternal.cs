namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// モジュールの種別を表す列挙体(Internal用)
    /// Class/Applicationのみで使用
    /// </summary>
    /// <remarks>
    /// ClassとModuleが別の用語のためInternalで別名用意
    /// </remarks>
    public enum ModuleTypeInternal
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Unspecified = -1,

        /// <summary>
        /// 未初期化
        /// </summary>
        Uninitialized = 0,

        /// <summary>
        /// クラスモジュール
        /// </summary>
        Class = 1,

        /// <summary>
        /// アプリケーションモジュール
        /// </summary>
        Application = 2


    }
}
