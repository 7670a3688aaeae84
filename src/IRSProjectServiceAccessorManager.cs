using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// RSプロジェクト用のサービスアクセサを管理を行うクラスのインターフェース
    /// </summary>
    public interface IRSProjectServiceAccessorManager
    {
        /// <summary>
        /// RSプロジェクト用URLヘルパー
        /// </summary>
        IRSUrpHelper UrpHelper { get; }

        /// <summary>
        /// リビジョンサービスアクセサ
        /// </summary>
        IRevisionServiceAccessor RevisionServiceAccessor { get; }
    }

}
