/*
 * Wraps an IProjectExploreService so callers receive project lists, role lists and login-user
 * details as plain results. Each call gets its data from the service through an out parameter and
 * hands any thrown exception to ExceptionHandler.HandleWCFException. It then calls
 * ThrowExceptionIfError on the returned ServiceResult, so errors the server reports surface as
 * well. The base URI, computed once in the constructor, turns each project's stored repository
 * path into an absolute URI.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System;

    /// <summary>
    /// <see cref="IProjectExploreService"/> インスタンスに対して
    /// アクセスを提供するクラスです。
    /// </summary>
    public class ProjectExploreServiceAccessor : IProjectExploreServiceAccessor
    {
        /// <summary>
        /// セッションを管理するオブジェクトのフィールド。
        /// </summary>
        private ServiceSessionConfiguration sessionConfig;

        /// <summary>
        /// プロジェクトの探索を実行するサービスのオブジェクトのフィールド。
        /// </summary>
        private IProjectExploreService exploreService;

        /// <summary>
        /// プロジェクトのリポジトリのベースになる <see cref="Uri"/>のフィールド。
        /// </summary>
        private Uri baseUri;
        
        /// <summary>
        /// <see cref="ProjectExploreServiceAccessor"/>
        /// クラスの新しいインスタンスを、指定した<see cref="IProjectExploreService"/>と
        /// <see cref="ServiceSessionConfiguration"/>で初期化します。
        /// </summary>
        /// <param name="serviceSessionConfiguration">
        /// サーバのエンドポイントの情報を保持している<see cref="ServiceSessionConfiguration"/>のインスタンスです。
        /// </param>
        /// <param name="projectExploreService">
        /// プロジェクトの探索サービスの機能を提供する<see cref="IProjectExploreService"/>のインスタンスです。
        /// </param>
        internal ProjectExploreServiceAccessor(ServiceSessionConfiguration serviceSessionConfiguration, IProjectExploreService projectExploreService)
        {
            if (serviceSessionConfiguration == null)
            {
                throw new ArgumentNullException("sessionConfig");
            }

            if (projectExploreService == null)
            {
                throw new ArgumentNullException(nameof(projectExploreService));
            }

            this.sessionConfig = serviceSessionConfiguration;
            // Built once here with the TCP scheme and reused by every GetProjectList call.
            this.baseUri = this.sessionConfig.CreateBaseUri(ServerDefinition.TcpScheme);
            this.exploreService = projectExploreService;
        }

        /// <inheritdoc/>
        public IProjectList GetProjectList()
        {
            IProjectList result = null;

            // プロジェクトの一覧を取得する。
            ServiceResult serviceResult = null;
            try
            {
                IProjectListCache projectListCache;
                // The service fills the cache through the out parameter, while the ServiceResult
                // it returns carries any server-side failure separately.
                serviceResult = this.exploreService.GetProjectList(out projectListCache);
                // When the service gives back no cache, result stays null, and the method returns
                // null unless ThrowExceptionIfError throws.
                if (projectListCache != null)
                {
                    // ProjectList wraps each cached definition in a ProjectDefinition whose
                    // RepositoryUri is new Uri(baseUri, RepositoryPath), so relative paths resolve
                    // against this accessor's base.
                    result = new ProjectList(projectListCache, this.baseUri);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }

            // Runs after the try block, so a service call that returned without throwing still
            // fails here if its result reports an error.
            serviceResult.ThrowExceptionIfError();

            // プロジェクトの一覧を返す。
            return result;
        }

        /// <inheritdoc/>
        public IRoleInfoList GetRoleInfoList(ProjectId projectId)
        {
            if (projectId == null)
            {
                throw new ArgumentNullException(nameof(projectId));
            }

            IRoleInfoList result = null;

            ServiceResult serviceResult = null;
            try
            {
                // The role list is returned as the service produced it, with no base-URI
                // resolution of the kind applied to projects.
                serviceResult = this.exploreService.GetRoleInfoList(projectId, out result);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }

            serviceResult.ThrowExceptionIfError();

            // 取得したロール一覧の情報のインスタンスを返す。
            return result;
        }

        /// <inheritdoc/>
        public ILoginUserInfo GetLoginUserInfo(ProjectId projectId)
        {
            if (projectId == null)
            {
                throw new ArgumentNullException(nameof(projectId));
            }

            ILoginUserInfo result = null;

            // サーバからプロジェクトにログインしているユーザの情報を取得する。
            ServiceResult serviceResult = null;
            try
            {
                // Sends the client library's CurrentAccessLibVersion along with the project ID, so
                // the server receives the caller's version.
                serviceResult = this.exploreService.GetLoginUserInfo(projectId, Welbetor.IA.daltaRix.ChronusENG.Services.Version.AccessLibVersion.CurrentAccessLibVersion, out result);
            }
            catch (SystemException ex)
            {
                // Only SystemException-derived errors reach the handler here, while the other two
                // methods catch every Exception; any other exception propagates unchanged.
                ExceptionHandler.HandleWCFException(ex);
            }

            serviceResult.ThrowExceptionIfError();

            return result;
        }
    }
}
