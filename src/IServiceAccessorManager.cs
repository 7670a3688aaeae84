using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public interface IServiceAccessorManager
    {
        /// <summary>
        /// URLヘルパー
        /// </summary>
        IUrpHelper UrpHelper { get; }

        /// <summary>
        /// サービスアクセサを作成する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T GetServiceAccessor<T>() where T : class;

        /// <summary>
        /// SystemServiceAccessorManager（VPプロジェクト、RSプロジェクト）を作成する
        /// </summary>
        /// <param name="workingCopyPath">作業コピーパス</param>
        /// <param name="systemProjectId">システムプロジェクトId</param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T CreateSystemServiceAccessorManager<T>(string workingCopyPath, SystemProjectId systemProjectId) where T : class;
    }
}
