/*
 * Gives browse callers project-common data from a remote browse service, using the project ID from
 * the settings. GetAlarmProfile calls the service directly, hands any exception to the WCF
 * exception handler, and checks the result. It then builds the info from the package's name and
 * takes the Urp from the settings' Urp helper. GetSequenceLibraryInfo rejects the None type, sends
 * its call through ServiceAccessorHelper.RequestToServer, and passes the returned cache to the
 * content creator to build the collection.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    /// <summary>
    /// Browse全般に関するサービスを提供するクラス。
    /// </summary>
    internal class CommonBrowseService : ICommonBrowseService
    {
        private readonly Welbetor.IA.daltaRix.ChronusENG.Log.ILogger logger;

        private IBrowseService browseService;

        private BrowseServiceSettings settings;

        private ICommonBrowseContentCreator commonBrowseContentCreator;
        
        /// <summary>
        /// CommonBrowseServiceの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="settings">BrowseService設定情報{<seealso cref="BrowseServiceSettings"/>}。</param>
        /// <param name="browseService">ブラウズサービス。</param>
        /// <param name="commonBrowseContentCreator">共通ブラウズコンテンツ作成機能。</param>
        public CommonBrowseService(
            BrowseServiceSettings settings,
            IBrowseService browseService,
            ICommonBrowseContentCreator commonBrowseContentCreator)
        {
            // The constructor does not check its arguments for null. A null argument fails on the
            // first method call that uses it.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.browseService = browseService;

            this.settings = settings;

            this.commonBrowseContentCreator = commonBrowseContentCreator;
        }

        /// <summary>
        /// アラームプロファイル情報を取得する。
        /// </summary>
        /// <returns>アラームプロファイル情報{<seealso cref="IAlarmProfileInfo"/>}。</returns>
        /// <exception cref="WCFException">サービスの呼び出しに失敗した場合。</exception>
        public IAlarmProfileInfo GetAlarmProfile()
        {
            this.logger.Debug("GetAlarmProfile() [IN]");

            IAlarmProfileInfoPackage alarmProfileInfoPackage = null;

            ServiceResult serviceResult = null;

            try
            {
                // The package arrives through an out parameter and is only read after the result
                // has been checked.
                serviceResult =
                    this.browseService.GetAlarmProfile(this.settings.ProjectId,
                                                        out alarmProfileInfoPackage);
            }
            catch (Exception e)
            {
                // Any exception from the call is passed to the WCF exception handler. The lines
                // below assume that serviceResult was assigned.
                ExceptionHandler.HandleWCFException(e);
            }

            // The service result is checked before the package is used, and null is passed as the
            // argument here.
            serviceResult.ThrowExceptionIfError(null);


            // Only the profile name is taken from the server cache.
            AlarmProfileInfo alarmProfile =
                        new AlarmProfileInfo(alarmProfileInfoPackage.AlarmProfileCache.AlarmProfileName);

            // The Urp is not sent by the server. It comes from the locally configured Urp helper.
            alarmProfile.RelatedUrp = this.settings.UrpHelper.AlarmProfile.AlarmProfile;

            this.logger.Debug("GetAlarmProfile() [OUT]");

            return alarmProfile;
        }

        /// <summary>
        /// シーケンスライブラリ、メタファイルの情報のコレクションを取得する。
        /// </summary>
        /// <param name="sequenceLibraryType">シーケンスライブラリの種別</param>
        /// <returns>シーケンスライブラリ、メタファイルの情報{<seealso cref="ISequenceLibraryInfoCollection"/>}。</returns>
        public ISequenceLibraryInfoCollection GetSequenceLibraryInfo(SequenceLibraryType sequenceLibraryType)
        {
            // The None type is rejected before any server call is made.
            ArgumentChecker.CheckValue(sequenceLibraryType != SequenceLibraryType.None, "sequenceLibraryType");

            this.logger.Debug("GetSequenceLibraryInfo [IN]");

            SequenceLibraryInfoCollectionCache sequenceLibraryInfoCollectionCache = null;

            ServiceAccessorHelper.RequestToServer(() =>
            {
                // The lambda writes the out value into the captured local, so the cache is
                // available after RequestToServer returns.
                ServiceResult result = this.browseService.GetSequenceLibraryInfoForCommon(
                                            this.settings.ProjectId,
                                            sequenceLibraryType,
                                            out sequenceLibraryInfoCollectionCache);
                return result;
            });

            // The creator checks the cache for null and builds one info with an Urp set for each
            // cached library entry.
            ISequenceLibraryInfoCollection sequenceLibraryInfoCollection =
                                                                this.commonBrowseContentCreator.CreateSequenceLibrary(
                                                                            sequenceLibraryInfoCollectionCache);

            this.logger.Debug("GetSequenceLibraryInfo [OUT]");

            return sequenceLibraryInfoCollection;
        }
    }
}
