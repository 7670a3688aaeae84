using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{

    /// <summary>
    /// サーバセッションインスタンスの定義情報
    /// </summary>
    public interface IServerSession : IDisposable
    {
        /// <summary>
        /// After Dispose this returns true, so check it before creating accessors on the session.
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// セッションの接続状態を返します。  
        /// </summary>

        /// <value>
        /// true   ：セッションは接続する状態。
        /// false ：セッションが接続解除しました。設定をした、接続終了した、例外を起しました。
        /// </value>
        bool IsConnected { get; }

        /// <summary>
        /// プロジェクトエクスプローラーのサーバセッションを生成します。
        /// </summary>
        /// <returns></returns>
        IProjectExploreServiceAccessor CreateProjectExploreServiceAccessor();

        /// <summary>
        /// サービスアクセスを管理するサービスマネージャーを作成します。
        /// </summary>
        /// 
        /// <param name="projectDefinition">生成したサービスマネージャのプロジェク定義情報</param>
        /// 
        /// <returns>生成したサービスマネージャ。</returns>
        IServiceAccessorManager CreateServiceAccessorManager(IProjectDefinition projectDefinition);
    }
}
