namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums
{
    /// <summary>
    /// アクセス制御の機能説明図形が表すノードの種類を定義する。
    /// 実際に表示に使用されるノードとは一致しないことに注意。
    /// </summary>
    public enum AccessControlNodeType
    {
        /// <summary>
        /// 未指定を表す。
        /// </summary>
        None,

        /// <summary>
        /// ファイルを指す、
        /// </summary>
        File,

        /// <summary>
        /// フォルダを指す。
        /// </summary>
        Folder,

        /// <summary>
        /// グループアプリケーションを指す。
        /// </summary>
        GroupModule
    }
}
