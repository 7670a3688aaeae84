using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// サービスアクセサ生成クラス
    /// </summary>
    [Obsolete("Server team deletes this on May 30. Please use SessionManager.", true)]
    public interface IServiceAccessorCreator
    {
        /// <summary>
        /// ServiceSessionConfigurationを取得する。
        /// </summary>
        ServiceSessionConfiguration ServiceSessionConfiguration { get; }

        /// <summary>
        /// 編集中のプロジェクト定義情報を取得または設定する
        /// </summary>
        IProjectDefinition ProjectDefinition { get; set; }

        /// <summary>
        /// 作業フォルダのパスを取得または設定する。
        /// </summary>
        string WorkingFolderPath { get; set; }

        /// <summary>
        /// リビジョンサービスクライアントを生成する
        /// プロジェクト初期化時の情報を基に、リビジョンサービスクライアントを生成する
        /// </summary>
        /// <returns></returns>
        IRevisionServiceAccessor CreateRevisionServiceAccessor();

        /// <summary>
        /// リビジョンサービス
        /// VnetWorkingDirectory配下のプロジェクトを参照するバーチャルプロジェクトのリビジョンサービスクライアントを生成する
        /// Import時のプロジェクトIDパスを解決する場合で使用
        /// </summary>
        /// <param name="vpWorkingCopyPath">作業フォルダパス</param>
        /// <param name="vpProjectId">プロジェクトID</param>
        /// <returns></returns>
        IRevisionServiceAccessor CreateRevisionServiceAccessor(string vpWorkingCopyPath, SystemProjectId vpProjectId);

        /// <summary>
        /// プロジェクトエクスプローラーのサーバセッションを生成する。
        /// </summary>
        /// <returns>生成したProjectExploreServiceAccessor</returns>
        IProjectExploreServiceAccessor CreateProjectExploreServiceAccessor();

        /// <summary>
        /// マスタドサービスクライアントを生成する。
        /// </summary>
        /// <returns>生成したMasteredServiceAccessor</returns>
        IMasteredServiceAccessor CreateMasteredServiceAccessor();

        /// <summary>
        ///　エンジニアドサービスクライアントを生成する。
        /// </summary>
        /// <returns>生成したEngineeredServiceAccessor</returns>
        IEngineeredServiceAccessor CreateEngineeredServiceAccessor();

        /// <summary>
        /// ファイル同期サービスクライアントを生成する
        /// </summary>
        /// <returns>生成したFileSyncServiceAccessor</returns>
        IFileSyncServiceAccessor CreateFileSyncServiceAccessor();

        /// <summary>
        /// URLヘルパー
        /// </summary>
        IUrpHelper CreateUrpHelper();

        /// <summary>
        /// リビジョンサービス
        /// VnetWorkingDirectory配下のプロジェクトを参照するバーチャルプロジェクトのURLヘルパー
        /// Import時のプロジェクトIDパスを解決する場合で使用
        /// </summary>
        /// <param name="vpWorkingCopyPath">作業フォルダパス</param>
        /// <param name="vpProjectId">プロジェクトID</param>
        IVPUrpHelper CreateVPUrpHelper(string vpWorkingCopyPath, SystemProjectId vpProjectId);
    }

}
