/*
 * Answers delete, modify, add and full-control questions for a single URP in the current project.
 * Each query wraps the Urp in an Rpr and checks its relative path against a fixed list of
 * exclusion patterns, returning true at once on a match. Otherwise it asks the browse service,
 * using the project id from the settings. Errors follow the same route as in AccessControlService:
 * exceptions go to ExceptionHandler.HandleWCFException, and the ServiceResult is checked with
 * ThrowExceptionIfError.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// VPシステムに関するアクセス制御を管理するサービス
    /// </summary>
    internal class VPSystemAccessControlService : IVPSystemAccessControlService
    {
        private readonly ILogger logger;

        private IBrowseService browseService;
        private BrowseServiceSettings settings;

        /// <summary>
        /// Patterns for relative paths that bypass the server check; filled once in the constructor
        /// and only read afterwards.
        /// </summary>
        private IList<Regex> excludingUrpRegexList;

        /// <summary>
        /// VPSystemAccessControlService オブジェクトを生成する<see cref="VPSystemAccessControlService"/> class.
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="browseService"></param>
        public VPSystemAccessControlService(BrowseServiceSettings settings, IBrowseService browseService)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.browseService = browseService;
            this.settings = settings;

            // Holds a single pattern, PathPattern.ProjectCommonUGSFolderPathMatcher. Adding a
            // Regex here exempts more paths from all four checks at once.
            this.excludingUrpRegexList = new List<Regex>(new[]{
                PathPattern.ProjectCommonUGSFolderPathMatcher
            });
        }
        #region IVPSystemAccessControlService のメンバ

        /// <summary>
        /// 指定したURPの制御ファイルを削除可能か
        /// </summary>
        /// <param name="urp">URP</param>
        /// <returns>削除可能:true、削除不可:false</returns>
        public Boolean CanDelete(Urp urp)
        {
            Boolean result = false;
            ServiceResult serviceResult = null;
            // The null check throws before any logging or remote call takes place.
            if(urp == null){ throw new ArgumentNullException("urp"); }
            logger.Debug("CanDelete(Urp) [IN]");
            try{
                // Built inside the try, so a failure while constructing the Rpr or matching its
                // path is also routed to the WCF exception handler.
                Rpr rpr = new Rpr(urp);
                // A matched path returns true without calling the server and without checking a
                // ServiceResult, so excluded paths are always reported as deletable.
                if (this.IsExcluedUrp(rpr))
                {
                    logger.Debug(String.Format(CultureInfo.InvariantCulture,
                                         "CanDelete(Urp) ExcluedUrp. Urp = {0}", urp.RelativePath));
                    return true;
                }
                
                // The answer comes back through the out parameter and stays false if the server
                // does not set it.
                serviceResult = browseService.CanDeleteForRpr(settings.ProjectId, rpr, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanDelete(Urp) [OUT]");
            return result;
        }

        /// <summary>
        /// 指定したURPファイルが編集可能か
        /// </summary>
        /// <param name="urp">URP</param>
        /// <returns>編集可能:true、編集不可:false</returns>
        public Boolean CanModify(Urp urp)
        {
            Boolean result = false;
            ServiceResult serviceResult = null;
            if(urp == null){ throw new ArgumentNullException("urp"); }
            logger.Debug("CanModify(Urp) [IN]");
            try{
                Rpr rpr = new Rpr(urp);
                if (this.IsExcluedUrp(rpr))
                {
                    logger.Debug(String.Format(CultureInfo.InvariantCulture,
                                         "CanModify(Urp) ExcluedUrp. Urp = {0}", urp.RelativePath));
                    return true;
                }
                // Same bypass and server-call pattern as CanDelete, here asking whether the file
                // can be modified.
                serviceResult = browseService.CanModifyForRpr(settings.ProjectId, rpr, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanModify(Urp) [OUT]");
            return result;
        }

        /// <summary>
        /// 指定したURPに制御ファイルの追加ができるか
        /// </summary>
        /// <param name="urp">URP</param>
        /// <returns>追加可能:true、追加不可:false</returns>
        public Boolean CanAdd(Urp urp)
        {
            Boolean result = false;
            ServiceResult serviceResult = null;
            if(urp == null){ throw new ArgumentNullException("urp"); }
            logger.Debug("CanAdd(Urp) [IN]");
            try{
                Rpr rpr = new Rpr(urp);
                if (this.IsExcluedUrp(rpr))
                {
                    logger.Debug(String.Format(CultureInfo.InvariantCulture,
                                         "CanAdd(Urp) ExcluedUrp. Urp = {0}", urp.RelativePath));
                    return true;
                }
                // Same pattern again, asking whether files can be added under this URP.
                serviceResult = browseService.CanAddForRpr(settings.ProjectId, rpr, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("CanAdd(Urp) [OUT]");
            return result;
        }

        /// <summary>
        /// 指定したURPに対してフルコントロール権限があるか
        /// </summary>
        /// <param name="urp">URP</param>
        /// <returns>権限あり:true、権限なし:false</returns>
        public Boolean HasFullControl(Urp urp)
        {
            Boolean result = false;
            ServiceResult serviceResult = null;
            if(urp == null){ throw new ArgumentNullException("urp"); }
            logger.Debug("HasFullControl(Urp) [IN]");
            try{
                Rpr rpr = new Rpr(urp);
                if (this.IsExcluedUrp(rpr))
                {
                    logger.Debug(String.Format(CultureInfo.InvariantCulture,
                                         "HasFullControl(Urp) ExcluedUrp. Urp = {0}", urp.RelativePath));
                    return true;
                }
                // Same pattern as the other three checks; here the browse service method has the
                // same name as this method.
                serviceResult = browseService.HasFullControl(settings.ProjectId, rpr, out result);
            }catch(Exception ex){
                ExceptionHandler.HandleWCFException(ex);
            }
            serviceResult.ThrowExceptionIfError();
            logger.Debug("HasFullControl(Urp) [OUT]");
            return result;
        }

        /// <summary>
        /// 渡された<see cref="Rpr"/>オブジェクトがURP制御サービスによるアクセス権限チェック対象から除外する<see cref="Urp"/>かどうかの判定を行います。
        /// </summary>
        /// <param name="rpr"><see cref="Rpr"/>オブジェクト</param>
        /// <returns>マッチしたら、true。それ以外、false。</returns>
        private Boolean IsExcluedUrp(Rpr rpr)
        {
            // Patterns are tried in list order, and the first match decides. With an empty list
            // nothing is excluded, and every query goes to the server.
            foreach (Regex relativePathMatcher in this.excludingUrpRegexList)
            {
                if (relativePathMatcher.IsMatch(rpr.RelativePath))
                {
                    // 除外パスにマッチしたので、判定対象から除外する
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
