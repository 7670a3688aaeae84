/*
 * Answers access control questions for the current project by forwarding them to the browse
 * service, using the project id from BrowseServiceSettings. Each query method checks its arguments
 * for null, logs entry, and calls the browse service with an out parameter. It routes any
 * exception to ExceptionHandler.HandleWCFException, then calls ThrowExceptionIfError on the
 * returned ServiceResult before logging exit and returning the out value. GetAccessRights also
 * converts URPs to Rpr keys and turns the reply back through AccessControlContentCreator.
 * GetProjectService hands out a project-specific service built from the same settings and browse
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// アクセス制御に関するサービス
    /// </summary>
    internal class AccessControlService : IAccessControlService
    {
        private readonly ILogger logger;

        /// <summary>
        /// Reference to the owning browse service; every remote call in this class goes through it.
        /// </summary>
        private IBrowseService browseService;
        private BrowseServiceSettings settings;

        /// <summary>
        /// Built from the settings' URP helper; used only by GetAccessRights to turn the Rpr-keyed
        /// reply into a Urp-keyed dictionary.
        /// </summary>
        private AccessControlContentCreator creator;

        /// <summary>
        /// AccessControlServiceオブジェクトを生成する
        /// </summary>
        /// <param name="settings">BrowseServiceのSettingsオブジェクト</param>
        /// <param name="browseService">親のBrowseServiceから自身の参照を受け取る</param>
        public AccessControlService(BrowseServiceSettings settings, IBrowseService browseService)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.browseService = browseService;
            this.settings = settings;
            this.creator = new AccessControlContentCreator(this.settings.UrpHelper);
        }

        #region IAccessControlService のメンバ

        public T GetProjectService<T>() where T : class
        {
            T service = null;

            // Only IVPSystemAccessControlService is supported; any other T throws
            // ArgumentException. Each supported call returns a new VPSystemAccessControlService
            // that shares this instance's settings and browse service.
            if(typeof(T) == typeof(IVPSystemAccessControlService))
            {
                service = new VPSystemAccessControlService(this.settings, this.browseService) as T;
            }else{
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            return service;
        }

        /// <summary>
        /// ノードに関する削除が可能かどうかをチェックする
        /// </summary>
        /// <value>ノードに関する削除が可能かどうか</value>
        public Boolean CanDelete(NodeId nodeId)
        {
            if(nodeId == null){
                throw new ArgumentNullException("nodeId");
            }
            logger.Debug("CanDelete(NodeId) [IN]");
            Boolean result = false;
            ServiceResult serviceResult = null;
            try{
                // The out value result is what the caller gets and stays false unless the call
                // assigns it; serviceResult carries the server-side status, which is checked after
                // the try block.
                serviceResult = browseService.CanDeleteForApplicationFolder(settings.ProjectId, nodeId, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            // Runs outside the try, so errors reported in the ServiceResult surface through
            // ThrowExceptionIfError rather than through the WCF exception handler.
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanDelete(NodeId) [OUT]");
            return result;
        }

        /// <summary>
        /// システムプロジェクトに関する削除が可能かどうかをチェックする
        /// </summary>
        /// <value>ノードに関する削除が可能かどうか</value>
        public Boolean CanDelete(SystemProjectId sysPjtId)
        {
            if(sysPjtId == null){
                throw new ArgumentNullException("sysPjtId");
            }
            logger.Debug("CanDelete(SystemProjectId) [IN]");
            Boolean result = false;
            ServiceResult serviceResult = null;
            try{
                // Same pattern as the node overload, asking the server whether the given system
                // project can be deleted.
                serviceResult = browseService.CanDeleteForSystemProject(settings.ProjectId, sysPjtId, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanDelete(SystemProjectId) [OUT]");
            return result;
        }


        /// <summary>
        /// ステーションに関する削除が可能かどうかをチェックする
        /// </summary>
        /// <value>ノードに関する削除が可能かどうか</value>
        public Boolean CanDelete(SystemProjectId sysPjtId, StationName stnName)
        {
            if(sysPjtId == null){
                throw new ArgumentNullException("sysPjtId");
            }
            if(stnName == null){
                throw new ArgumentNullException("stnName");
            }
            logger.Debug("CanDelete(SystemProjectId, StationName) [IN]");
            Boolean result = false;
            ServiceResult serviceResult = null;
            try{
                // Both the system project and the station name are passed, since together they
                // identify the station on the server.
                serviceResult = browseService.CanDeleteForStation(settings.ProjectId, sysPjtId, stnName, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanDelete(SystemProjectId, StationName) [OUT]");
            return result;
        }

        #region Get AccessRight

        /// <summary>
        /// 指定ステーションのアクセス権を取得する
        /// </summary>
        /// <param name="sysPjtId">システムプロジェクトのノードID</param>
        /// <param name="stnName">ステーション名</param>
        /// <returns>アクセス権情報</returns>
        public INodeSecurity GetAccessRight(SystemProjectId sysPjtId, StationName stnName)
        {
            if(sysPjtId == null){
                throw new ArgumentNullException("sysPjtId");
            }
            if(stnName == null){
                throw new ArgumentNullException("stnName");
            }
            logger.Debug("GetAccessRight(SystemProjectId, StationName) [IN]");
            INodeSecurity result = null;
            ServiceResult serviceResult = null;
            try{
                serviceResult = browseService.GetAccessRightForStation(settings.ProjectId, sysPjtId, stnName, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("GetAccessRight(SystemProjectId, StationName) [OUT]");
            return result;
        }

        /// <summary>
        /// 指定ノードのアクセス権を取得する
        /// </summary>
        /// <param name="urps">ノードのURP情報</param>
        /// <returns>アクセス権情報</returns>
        /// <remarks>urpsが空リストの場合は空ディクショナリを返す</remarks>
        public IDictionary<Urp, INodeSecurity> GetAccessRights(IList<Urp> urps)
        {
            if(urps == null){
                throw new ArgumentNullException("urps");
            }
            // Returning early here skips the remote call, the logging and the creator entirely for
            // an empty list.
            if(urps.Count() == 0){
                // なぜかWCFがnullを返すので、空のディクショナリを返す。
                return new Dictionary<Urp, INodeSecurity>();
            }
            logger.Debug("GetAccessRights(urps) [IN]");
            IDictionary<Rpr, INodeSecurity> result = null;
            ServiceResult serviceResult = null;
            try{
                // Duplicates are removed with Distinct, using Urp's equality, before each Urp is
                // wrapped in an Rpr. Equal URPs in the input therefore produce one request entry:
                // a list of three URPs with one of them repeated sends two Rprs.
                serviceResult = browseService.GetAccessRightsForRprs(settings.ProjectId, urps.Distinct().Select( x=>new Rpr(x) ).ToList(), out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("GetAccessRights(urps) [OUT]");
            // The creator turns the Rpr-keyed reply into the Urp-keyed dictionary this interface
            // returns.
            return this.creator.CreateAccessRights(result);
        }

        #endregion
        #endregion
    }
}
