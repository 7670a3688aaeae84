/*
 * Serves system-level browse requests for one project. It forwards them to an IBrowseService, has
 * the content creator turn the returned packages into info objects, and tracks a version for each
 * list type. Each list fetch records the package version in the BrowseContentVersionAggregator for
 * that IOListType and reports whether it changed, and IsLatest checks those records against fresh
 * server versions. The commit-completed handler attached in the constructor advances the versions
 * of list types whose displayed content changed, then passes the event to the VP and RS project
 * group browsers. Server calls use either a try/catch with ExceptionHandler followed by
 * ThrowExceptionIfError, or ServiceAccessorHelper.RequestToServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Validator;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class SystemBrowseService : ISystemBrowseService
    {
        private readonly ILogger logger;

        /// <summary>
        /// Maps each LatestCheckTarget flag to its list type.
        /// SelectTargetIOListType2VersionAggregator walks this map, so a combined target such as
        /// IOList | SafetyIOList selects two list types.
        /// </summary>
        private static readonly IDictionary<LatestCheckTarget, IOListType> latestCheck2IOListType
            = new Dictionary<LatestCheckTarget, IOListType>() {
            { LatestCheckTarget.IOList, IOListType.IOList},
            { LatestCheckTarget.CommDataList, IOListType.CommunicationDataList},
            { LatestCheckTarget.SafetyIOList, IOListType.SafetyIOList},
            { LatestCheckTarget.SafetyCommDataList, IOListType.SafetyCommDataList}
        };

        private IBrowseService browseService;

        private BrowseServiceSettings settings;

        /// <summary>
        /// Holds one aggregator per IOListType, filled in the constructor, so the indexer lookups
        /// in the list fetches and commit handling always find a key. Fetches, IsLatest and commit
        /// events all update this shared version state.
        /// </summary>
        private IDictionary<IOListType, BrowseContentVersionAggregator> ioListType2VersionAggregation;

        private ISystemBrowseContentCreator systemBrowseContentCreator;

        /// <summary>
        /// Created once in the constructor and returned by GetProjectGroup, so every caller gets
        /// the same instance; it also receives each commit event.
        /// </summary>
        private VPProjectGroupBrowser vpPjtGroupBrowser;

        private RSProjectGroupBrowser rsPjtGroupBrowser;

        private Revision.ICommitEventPublisher commitEventPublisher;

        public SystemBrowseService(
            BrowseServiceSettings settings,
            IBrowseService browseService, ISystemBrowseContentCreator systemBrowseContentCreator,
            IFunctionLocator locator)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            this.browseService = browseService;

            this.settings = settings;

            this.ioListType2VersionAggregation = new Dictionary<IOListType, BrowseContentVersionAggregator>();
            // Walking every enum value, not a fixed list, keeps the map complete for every
            // IOListType the enum declares.
            foreach (IOListType type in Enum.GetValues(typeof(IOListType))) {
                this.ioListType2VersionAggregation.Add(type, new BrowseContentVersionAggregator());
            }

            this.systemBrowseContentCreator = systemBrowseContentCreator;

            this.vpPjtGroupBrowser = new VPProjectGroupBrowser(this.settings, this.browseService, this.systemBrowseContentCreator);
            this.rsPjtGroupBrowser = new RSProjectGroupBrowser(this.settings, this.browseService, this.systemBrowseContentCreator);

            // With the handler attached at construction, commits can update version state before
            // any list is fetched; UpdateIOListVersion then skips types whose aggregator is not
            // latest.
            this.commitEventPublisher = locator.LookUp<Revision.ICommitEventPublisher>();
            this.commitEventPublisher.OnCommitCompleted += this.OnCommitCompleted;
        }

        public IEnumerable<ICIListInfo> GetCILists()
        {
            logger.Debug("GetCILists [IN]");
            ICIListInfoPackage ciListInfoPackage = null;
            ServiceResult serviceResult = null;
            try {
                // The combined flags ask for both system and field CI lists in one call, and the
                // current access library version is sent with the project id.
                serviceResult = browseService.GetCILists(
                        settings.ProjectId, (CIListType.System | CIListType.Field), AccessLibVersion.CurrentAccessLibVersion,
                        out ciListInfoPackage);
            }
            catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            // Errors reported inside the returned ServiceResult become exceptions here; transport
            // exceptions were already passed to ExceptionHandler above.
            serviceResult.ThrowExceptionIfError();

            var result = this.systemBrowseContentCreator.CreateCILists(ciListInfoPackage.CIListInfoCaches);

            logger.Debug("GetCILists [OUT]");
            return result;
        }

        public IEnumerable<T> GetIOLists<T>() where T : class
        {
            logger.Debug("GetIOLists<T>()");
            var isUpdated = false;
            // The flag is thrown away, for callers that don't need to know whether the version
            // changed.
            return this.GetIOLists<T>(out isUpdated);
        }

        public IEnumerable<T> GetIOLists<T>(out bool isUpdated) where T : class
        {
            // Dispatch compares exact types, so T must be one of the four info interfaces itself,
            // and any other type reaches the ArgumentException. The as cast succeeds because T
            // equals the element type of the returned sequence.
            if (typeof(T) == typeof(IIOListInfo))
            {
                return this.GetIOLists(out isUpdated) as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(ICommDataListInfo))
            {
                return this.GetCommDataLists(out isUpdated) as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(ISafetyIOListInfo))
            {
                return this.GetSafetyIOLists(out isUpdated) as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(ISafetyCommDataListInfo))
            {
                return this.GetSafetyCommDataLists(out isUpdated) as IEnumerable<T>;
            }
            else {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }
        }

        public T GetProjectGroup<T>() where T : class
        {
            // default(T) is null because T is constrained to class; every branch either assigns a
            // browser or throws.
            var retValue = default(T);
            if (typeof(T) == typeof(IVPProjectGroupBrowser))
            {
                retValue = this.vpPjtGroupBrowser as T;
            }
            else if (typeof(T) == typeof(IRSProjectGroupBrowser))
            {
                retValue = this.rsPjtGroupBrowser as T;
            }
            else {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }
            return retValue;
        }

        public bool IsLatest(LatestCheckTarget target)
        {
            // A zero target selects no list types, so it is rejected before any lookup.
            ArgumentChecker.CheckValue(((uint)target) != 0, "target");

            logger.Debug("IsLatest({0}) [IN]", target.ToString());

            // For example, IOList | CommDataList yields a dictionary holding only the IOList and
            // CommunicationDataList aggregators.
            var targetIoVersType = this.SelectTargetIOListType2VersionAggregator(target);
            // If any selected type is already known to be stale, the answer is false and the
            // server is not contacted.
            if (targetIoVersType.Values.Any(x => !x.IsLatest))
            {
                logger.Debug("IsLatest(LatestCheckTarget) IsLatest == false");
                return false;
            }

            // Otherwise the server version of each selected type is re-read, one server call per
            // type, before the second check.
            foreach (var kv in targetIoVersType)
            {
                kv.Value.UpdateServerVersion(this.GetVersionOfIOList(kv.Key));
            }

            // True only when every selected aggregator reports latest after that refresh.
            if (targetIoVersType.Values.All(x => x.IsLatest))
            {
                logger.Debug("IsLatest() IsLatest == true");
                return true;
            }

            logger.Debug("IsLatest() [OUT]");
            return false;
        }

        public T GetIOParameterProfile<T>() where T : class
        {
            if (typeof(T) == typeof(ISafetyIOParameterProfileInfo))
            {
                return this.GetSafetyIOParameterProfile() as T;
            }
            else
            {
                // Only the safety I/O parameter profile is supported. Any other T throws
                // NotSupportedException, whereas the other generic dispatchers throw
                // ArgumentException.
                throw new NotSupportedException("That interface is not supported. " + typeof(T).FullName);
            }
        }

        public SystemNameSearchResultCollection SearchByName(string value)
        {
            // Null is rejected before the length validator is reached.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // Check length of character string.
            if (!SystemBrowseContentValidator.ValidateForSearchByName(value))
            {
                throw new OutOfRangeException(ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeSystemSearchByName,
                    "Search string length is out of range.  Maximum length is 50 characters.");
            }

            logger.Debug("SearchByName(string) [IN]");

            SystemNameSearchResultCollection searchResult = null;

            // searchResult is filled through the out parameter inside the lambda, so it is only
            // read after RequestToServer returns.
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return browseService.SearchByNameForSystem(settings.ProjectId, value, out searchResult);
            });

            logger.Debug("SearchByName(string) [OUT]");

            return searchResult;
        }

        public IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> SearchByColumnValue(IEnumerable<SearchByColumnValueTarget> targets, string value)
        {
            ArgumentChecker.CheckNull(targets, "targets");
            ArgumentChecker.CheckNull(value, "value");

            // The column-value search reuses the name-search length check but reports its own
            // error code.
            if (!SystemBrowseContentValidator.ValidateForSearchByName(value))
            {
                throw new OutOfRangeException(ErrorCodeDetailServerServiceBrowseService.ArgumentOutOfRangeSystemSearchByColumnValue,
                    "Search string length is out of range.  Maximum length is 50 characters.");
            }


            IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> searchResult = null;

            ServiceAccessorHelper.RequestToServer(() =>
            {
                return this.browseService.SearchByColumnValue(this.settings.ProjectId, targets, value, out searchResult);
            });

            return searchResult;
        }

        /// <summary>
        /// The non-generic overload chosen by GetIOLists&lt;T&gt;. The out flag comes from
        /// UpdateLatestVersion on the IOList aggregator, given the package version, and the content
        /// creator builds the info objects from the package caches.
        /// </summary>
        private IEnumerable<IIOListInfo> GetIOLists(out bool isUpdated)
        {
            logger.Debug("GetIOLists(bool) [IN]");

            IIOListInfoPackage ioListInfoPackage = null;
            ServiceResult serviceResult = null;

            try {
                serviceResult = browseService.GetIOLists(settings.ProjectId, out ioListInfoPackage);
            } catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            serviceResult.ThrowExceptionIfError();

            // The version is recorded before the content is built, so later IsLatest calls and
            // commit events compare against this fetch.
            isUpdated = ioListType2VersionAggregation[IOListType.IOList].UpdateLatestVersion(ioListInfoPackage.Version);

            logger.Debug("GetIOLists(bool) [OUT]");
            return systemBrowseContentCreator.CreateIOLists(ioListInfoPackage.IOListInfoCaches);
        }

        /// <summary>
        /// Same flow as GetIOLists, with the version tracked under CommunicationDataList.
        /// </summary>
        private IEnumerable<ICommDataListInfo> GetCommDataLists(out bool isUpdated)
        {
            logger.Debug("GetCommDataLists(bool) [IN]");

            ICommDataListInfoPackage commDataListInfoPackage = null;
            ServiceResult serviceResult = null;
            try {
                serviceResult = browseService.GetCommDataLists(settings.ProjectId, out commDataListInfoPackage);
            } catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            serviceResult.ThrowExceptionIfError();

            isUpdated = ioListType2VersionAggregation[IOListType.CommunicationDataList].UpdateLatestVersion(commDataListInfoPackage.Version);

            logger.Debug("GetCommDataLists(bool) [OUT]");
            return systemBrowseContentCreator.CreateCommDataLists(commDataListInfoPackage.CommDataListInfoCaches);
        }

        /// <summary>
        /// Same flow, but the safety request also sends the current access library version.
        /// </summary>
        private IEnumerable<ISafetyIOListInfo> GetSafetyIOLists(out bool isUpdated)
        {
            logger.Debug("GetSafetyIOLists(bool) [IN]");

            ISafetyIOListInfoPackage safetyIOListInfoPackage = null;
            ServiceResult serviceResult = null;
            try {
                serviceResult = browseService.GetSafetyIOLists(this.settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, out safetyIOListInfoPackage);
            } catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            serviceResult.ThrowExceptionIfError();

            isUpdated = this.ioListType2VersionAggregation[IOListType.SafetyIOList].UpdateLatestVersion(safetyIOListInfoPackage.Version);

            logger.Debug("GetSafetyIOLists(bool) [OUT]");
            return this.systemBrowseContentCreator.CreateSafetyIOLists(safetyIOListInfoPackage.SafetyIOListInfoCaches);
        }

        /// <summary>
        /// Same flow as GetSafetyIOLists, with the version tracked under SafetyCommDataList.
        /// </summary>
        private IEnumerable<ISafetyCommDataListInfo> GetSafetyCommDataLists(out bool isUpdated)
        {
            logger.Debug("GetSafetyCommDataLists(bool) [IN]");

            ISafetyCommDataListInfoPackage safetyCommDataListInfoPackage = null;
            ServiceResult serviceResult = null;
            try {
                serviceResult = browseService.GetSafetyCommDataLists(this.settings.ProjectId, AccessLibVersion.CurrentAccessLibVersion, out safetyCommDataListInfoPackage);
            } catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            serviceResult.ThrowExceptionIfError();

            isUpdated = this.ioListType2VersionAggregation[IOListType.SafetyCommDataList].UpdateLatestVersion(safetyCommDataListInfoPackage.Version);

            logger.Debug("GetSafetyCommDataLists(bool) [OUT]");
            return this.systemBrowseContentCreator.CreateSafetyCommDataLists(safetyCommDataListInfoPackage.SafetyCommDataListInfoCaches);
        }

        private void OnCommitCompleted(CommitCompletedEventArgs e)
        {
            logger.Debug("OnCommitCompleted() [IN]");

            // Each aggregator is offered the same IOList changed-file set from the commit, and
            // UpdateIOListVersion decides per type whether that set touches it.
            foreach (var kvPair in this.ioListType2VersionAggregation)
            {
                this.UpdateIOListVersion(kvPair.Key, kvPair.Value, e.ChangeSetId, e.OrganizedCommitItemSet.Browse.System.IOList);
            }

            // The project group browsers receive the event only after every list version has been
            // handled.
            this.vpPjtGroupBrowser.OnCommitCompleted(e);
            this.rsPjtGroupBrowser.OnCommitCompleted(e);

            logger.Debug("OnCommitCompleted() [OUT]");
        }

        /// <summary>
        /// Only an aggregator that is currently latest is advanced; a stale one stays stale until
        /// the next fetch. When the commit changed content shown for this type, the display version
        /// becomes the change set id and the server version is re-read, which costs one server call
        /// per affected type.
        /// </summary>
        private void UpdateIOListVersion(IOListType ioListType, BrowseContentVersionAggregator versionAggregation, ChangeSetId csId, ChangedFile.IOListChangedFileSet ioListChangedFileSet)
        {
            if (versionAggregation.IsLatest)
            {
                logger.Debug(string.Format(
                    CultureInfo.InvariantCulture,
                    "UpdateIOListVersion() {0} IsLatest == true", ioListType));

                if (ChangedFileSetConfirmor.IsChangeIOListInDisplay(ioListType, ioListChangedFileSet))
                {
                    logger.Debug(string.Format(
                        CultureInfo.InvariantCulture,
                        "UpdateIOListVersion() {0} isChangedInDisplay == true", ioListType));

                    versionAggregation.UpdateDisplayVersion(csId);
                    versionAggregation.UpdateServerVersion(this.GetVersionOfIOList(ioListType));
                }
            }
        }

        /// <summary>
        /// Asks the server for the current version of one list type, with the same error handling
        /// as the list fetches; IsLatest and commit handling both use it.
        /// </summary>
        private BrowseContentVersion GetVersionOfIOList(IOListType type)
        {
            logger.Debug("GetVersionOfIOList(IOListType) [IN]");

            BrowseContentVersion resultVersion = null;
            ServiceResult serviceResult = null;

            try {
                serviceResult = this.browseService.GetIOListVersion(this.settings.ProjectId, type, out resultVersion);
            } catch (Exception exception) {
                ExceptionHandler.HandleWCFException(exception);
            }

            serviceResult.ThrowExceptionIfError();

            logger.Debug("GetVersionOfIOList(IOListType) [OUT]");

            return resultVersion;
        }

        private IDictionary<IOListType, BrowseContentVersionAggregator> SelectTargetIOListType2VersionAggregator(LatestCheckTarget target)
        {
            // Each call builds a new dictionary, but its values are the shared aggregators, so
            // updates made through it land in ioListType2VersionAggregation.
            var targetAggregator = new Dictionary<IOListType, BrowseContentVersionAggregator>();
            foreach (var kv in latestCheck2IOListType)
            {
                // HasFlag is true when every bit of the key is set in target.
                if(target.HasFlag(kv.Key))
                {
                    targetAggregator.Add(kv.Value, this.ioListType2VersionAggregation[kv.Value]);
                }
            }

            return targetAggregator;
        }

        private ISafetyIOParameterProfileInfo GetSafetyIOParameterProfile()
        {
            logger.Debug("GetSafetyIOParameterProfile() [IN]");

            ISafetyIOParameterProfilePackage safetyIOParameterProfilePackage = null;
            // Routed through RequestToServer, like the searches; the whole package then goes to
            // the content creator.
            ServiceAccessorHelper.RequestToServer(() =>
            {
                return this.browseService.GetSafetyIOParameterProfiles(this.settings.ProjectId, out safetyIOParameterProfilePackage);
            });

            var retProfileInfo = this.systemBrowseContentCreator.CreateSafetyIOParameterProfile(safetyIOParameterProfilePackage);

            logger.Debug("GetSafetyIOParameterProfile() [OUT]");
            return retProfileInfo;
        }
    }
}
