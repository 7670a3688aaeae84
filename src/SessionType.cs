namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// ワーキングフォルダの作成先
    /// </summary>
    public enum SessionType
    {
        /// <summary>
        /// ローカル作業フォルダ
        /// </summary>
        Online,

        /// <summary>
        /// サーバ上の作業フォルダ
        /// </summary>
        Offline
    }
}
