namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums
{
    /// <summary>
    /// アクセス制御の機能説明図形が表すデータが記録されたテーブルの種類を定義する。
    /// </summary>
    public enum AccessControlTableType
    {
        /// <summary>
        /// システムを表す。
        /// </summary>
        System,

        /// <summary>
        /// VP配下を表す。
        /// </summary>
        VP,

        /// <summary>
        /// クラスを表す。
        /// </summary>
        Class,

        /// <summary>
        /// アプリケーションを表す。
        /// </summary>
        Application,
    }
}
