/*
 * Creates service accessors for one session. The constructor takes the session's connection
 * configuration. Callers set ProjectDefinition and WorkingFolderPath before asking for an
 * accessor, because each create method reads those properties at the moment it is called. Only the
 * mastered-library, URP and VP URP creators build objects; the revision, project-explore,
 * engineered and file-sync creators throw NotSupportedException. The class is marked obsolete with
 * error set to true, so any code that names it fails to compile.
 */
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 指定されたセッションで利用するサービスアクセサを生成するための
    /// ファクトリ実装。
    /// </summary>
	[System.Obsolete("Server team deletes this on May 30. Please use SessionManager.", true)]
    public class ServiceAccessorCreator : IServiceAccessorCreator
    {
        /// <summary>
        /// Per-instance logger set in the constructor. Each create method that builds an accessor
        /// writes a debug line through it.
        /// </summary>
        private ILogger logger;

        /// <summary>
        /// サービス接続情報を返します。
        /// </summary>
        public ServiceSessionConfiguration ServiceSessionConfiguration { get; private set; }

        /// <summary>
        /// 接続中のプロジェクト情報を保持するプロパティです。
        /// </summary>
        public IProjectDefinition ProjectDefinition { get; set; }

        /// <summary>
        /// Client作業フォルダのパスを保持するプロパティです。
        /// </summary>
        public string WorkingFolderPath { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="serviceSessionConfiguration">サービス接続情報。</param>
        public ServiceAccessorCreator(ServiceSessionConfiguration serviceSessionConfiguration)
        {
            // The logger is fetched first because the next line uses it to record the library
            // version, once per instance.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.logger.Info("AccessLib version == " + ServerDefinition.ChronusENGVersion + ".");
            // Stored as given, with no null check. CreateMasteredServiceAccessor passes this same
            // reference on to the accessor it builds.
            this.ServiceSessionConfiguration = serviceSessionConfiguration;
        }

        /// <summary>
        /// リビジョン管理データアクセスサービスアクセサを生成します。
        /// </summary>
        /// <returns>生成したリビジョン管理データアクセスサービスアクセサを返します。</returns>
        public IRevisionServiceAccessor CreateRevisionServiceAccessor()
        {
            throw new System.NotSupportedException("CreateRevisionServiceAccessor");
        }

        /// <summary>
        /// リビジョン管理データアクセスサービスアクセサを生成します。
        /// </summary>
        /// <param name="vpWorkingCopyPath">VPのワーキングコピーのパス。</param>
        /// <param name="vpProjectId">VPプロジェクトの情報。</param>
        /// <returns>生成したリビジョン管理データアクセスサービスアクセサを返します。</returns>
        public IRevisionServiceAccessor CreateRevisionServiceAccessor(string vpWorkingCopyPath, SystemProjectId vpProjectId)
        {
            throw new System.NotSupportedException("CreateRevisionServiceAccessor");
        }

        /// <summary>
        /// プロジェクト情報参照データアクセスサービスアクセサを生成します。
        /// </summary>
        /// <returns>生成したプロジェクト情報参照データアクセスサービスアクセサを返します。</returns>
        public IProjectExploreServiceAccessor CreateProjectExploreServiceAccessor()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// エンジニアリングストック管理データアクセスサービスアクセサを生成します。
        /// </summary>
        /// <returns>生成したエンジニアリングストック管理データアクセスサービスアクセサを返します。</returns>
        public Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IEngineeredServiceAccessor CreateEngineeredServiceAccessor()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// マスタ集約ライブラリ管理データアクセスサービスアクセサを生成します。
        /// </summary>
        /// <returns>生成したマスタ集約ライブラリ管理データアクセスサービスアクセサを返します。</returns>
        public IMasteredServiceAccessor CreateMasteredServiceAccessor()
        {
            this.logger.Debug("CreateMasteredServiceAccessor");
            // ProjectDefinition is read here, not in the constructor, so it must be assigned
            // before this call. If it was never set, the accessor receives null.
            return new MasteredServiceAccessor(this.ServiceSessionConfiguration, this.ProjectDefinition);
        }

        /// <summary>
        /// サーバ上のファイルをクライアントに配布するデータアクセスサービスアクセサを生成します。
        /// </summary>
        public IFileSyncServiceAccessor CreateFileSyncServiceAccessor()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// URPを操作するデータアクセスサービスアクセサを生成します。
        /// </summary>
        public IUrpHelper CreateUrpHelper()
        {
            this.logger.Debug("CreateUrpHelper");
            // A new path holder is built on each call from the current ProjectDefinition and
            // WorkingFolderPath. Reassigning either property later does not change helpers that
            // were already returned.
            return new UrpHelper(
                new ChronusPathHolder(
                    this.ProjectDefinition,
                    this.WorkingFolderPath
                ));
        }
        
        /// <summary>
        /// VPによるProject開くのサービスアクセサを生成する。
        /// </summary>
        public IVPUrpHelper CreateVPUrpHelper(string vpWorkingCopyPath, SystemProjectId vpProjectId)
        {
            this.logger.Debug("CreateUrpHelper. vpWorkingCopyPath == " + vpWorkingCopyPath + ". vpProject == " + vpProjectId);
            // Works like CreateUrpHelper, but the path holder also carries the VP project id and
            // VP working-copy path. Each call therefore yields a helper for the working copy and
            // project id it was given.
            return new VPUrpHelper(
                new VPPathHolder(
                    ProjectDefinition,
                    WorkingFolderPath,
                    vpProjectId,
                    vpWorkingCopyPath
                ));
        }
    }
}
