using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// VPプロジェクト用のサービスアクセサを管理を行うクラスのインターフェース
    /// </summary>
    public interface IVPProjectServiceAccessorManager
    {
        /// <summary>
        /// VPプロジェクト用URLヘルパー
        /// </summary>
        IVPUrpHelper UrpHelper { get; }

        /// <summary>
        /// リビジョンサービスアクセサ
        /// </summary>
        IRevisionServiceAccessor RevisionServiceAccessor { get; }
    }

}
