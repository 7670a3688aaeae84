/*
 * Fetches FDS and template document information for the configured project from the remote browse
 * service and converts it into browse-side info objects. Each getter follows the same order: call
 * the service with the project id, pass any thrown exception to
 * ExceptionHandler.HandleWCFException, turn an error in the returned ServiceResult into an
 * exception, then hand the package's caches to the content creator. Deviation reports are not
 * supported and always throw.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// ドキュメント情報を取得するためのサービスを提供します。
    /// </summary>
    internal class DocumentBrowseService : IDocumentBrowseService
    {
        /// <summary>
        /// ログ
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// Remote service that returns the document packages.
        /// </summary>
        private IBrowseService browseService;

        /// <summary>
        /// Supplies ProjectId, the project whose documents are fetched.
        /// </summary>
        private BrowseServiceSettings settings;

        /// <summary>
        /// Converts the received caches; its Urp helper decides how the related Urp sets are built.
        /// </summary>
        private IDocumentBrowseContentCreator creator;

        /// <summary>
        /// ドキュメントブラウズサービスをインスタンス化します。
        /// </summary>
        /// <param name="settings">サービス機能設定</param>
        /// <param name="browseService">ブラウズサービス</param>
        /// <param name="docCreator">IDocumentBrowseContentCreatorの実装クラス</param>
        public DocumentBrowseService(BrowseServiceSettings settings, IBrowseService browseService, IDocumentBrowseContentCreator docCreator)
        {
            // The logger is taken for this instance's type and writes the [IN]/[OUT] debug
            // entries.
            logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.browseService = browseService;
            this.settings = settings;
            this.creator = docCreator;
        }

        /// <summary>
        /// キャッシュからFDS文書の情報を取得します。
        /// </summary>
        /// <returns>FDS文書の各情報</returns>
        public IEnumerable<IFDSDocumentInfo> GetFDSDocumentInfos()
        {
            logger.Debug("GetFDSDocumentInfos() [IN]");
            ServiceResult result = null;
            IFDSDocumentInfoPackage package = null;
            try
            {
                // The package is returned through the out parameter; the ServiceResult only
                // reports success or failure.
                result = browseService.GetFDSDocumentsPackage(settings.ProjectId, out package);
            }
            catch (Exception ex)
            {
                // Transport and service exceptions from the call go to the shared WCF handler
                // rather than up the stack directly.
                ExceptionHandler.HandleWCFException(ex);
            }

            // Errors are raised before the package is used, so an error result never reaches the
            // creator.
            result.ThrowExceptionIfError();

            logger.Debug("GetFDSDocumentInfos() [OUT]");
            // The creator enumerates and converts all caches before returning.
            return this.creator.CreateFDSDocumentInfos(package.InfoCaches);
        }

        /// <summary>
        /// キャッシュからテンプレート文書の情報を取得します。
        /// </summary>
        /// <exception cref="ServerException">サーバで例外が発生した場合発生します。</exception>
        /// <exception cref="FaultException">
        /// Faultが予期せぬ性質のものだった場合発生します。
        /// 予期された性質のものの場合FaultException<TDetail>が発生します。
        /// </exception>
        /// <exception cref="CommunicationException">通信周りの処理で例外が発生した場合発生します</exception>
        /// <exception cref="TimeoutException">通信がタイムアウトした場合発生します。</exception>
        /// <returns>テンプレート文書の各情報</returns>
        public IEnumerable<ITemplateDocumentInfo> GetTemplateDocumentInfos()
        {
            logger.Debug("GetTemplateDocumentInfos() [IN]");
            ServiceResult result = null;
            ITemplateDocumentInfoPackage package = null;
            try
            {
                result = browseService.GetTemplateDocumentsPackage(settings.ProjectId, out package);
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }
            result.ThrowExceptionIfError();

            logger.Debug("GetTemplateDocumentInfos() [OUT]");
            // Same order as the FDS path: check the result first, then convert the template
            // caches.
            return this.creator.CreateTemplateDocumentInfos(package.InfoCaches);
        }

        public IEnumerable<IDeviationReportInfo> GetDeviationReports()
        {
            // IBrowseService has no operation for deviation reports, and neither IDocumentUrpHelper
            // nor FolderStructureDefinition places them in the repository, so there is nothing to
            // build them from.
            throw new NotSupportedException("Deviation reports are not served by the browse service.");
        }
    }
}
