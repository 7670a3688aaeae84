/*
 * Wraps a remote engineered-data service proxy so callers can ask, for each data kind (tag
 * parameters, generic names, IO, IOM, communication data, alarm attributes, rules, tuning
 * parameters), whether their copy is the latest and fetch the latest stocker of that data. Most
 * public methods follow one shape: reject null input, answer an empty request locally, turn Urp
 * inputs into Rpr relative paths, let engPathParser pick a normal or safety operation, call the
 * proxy with the project id, send thrown exceptions to ExceptionHandler, and pass the returned
 * ServiceResult to ServiceResultCheck. The constructor also loads data set configurations into the
 * shared commonage holder. When a function locator is given, it forwards commit-completed events
 * to a local notifier that GetCommitEventPublisher exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// This class provides method of facade of Engineered service.
    /// </summary>
    public class EngineeredServiceAccessor : IEngineeredServiceAccessor
    {
        #region Field
        // The operation timeout when call a service operation.
        // A service operation waits computing time of server including server's thread wait time.
        // Therefore operation timeout should be must longer than waiting time of simple time of simple process.
        // Currently 20 days.
        private TimeSpan operationTimeout = TimeSpan.FromDays(20);
        /// <summary>
        /// Login session information; the constructor requires it to be non-null and stores it for
        /// the lifetime of the accessor.
        /// </summary>
        private readonly ServiceSessionConfiguration sessionConfig;
        /// <summary>
        /// Supplies ProjectId, which is the first argument of every project-scoped proxy call
        /// below; GetDataSetConfigurations is the one call made without it.
        /// </summary>
        private readonly IProjectDefinition projectDefinition;
        private readonly string workingFolderPath;
        /// <summary>
        /// Converts server-side relative paths back into Urp objects for the list-returning
        /// methods, and is handed to ThrowExceptionIfError when a server result reports failure.
        /// </summary>
        private readonly IUrpHelper urpHelper;
        /// <summary>
        /// The proxy behind every remote operation; any exception it throws is caught per call and
        /// routed to ExceptionHandler.HandleWCFException.
        /// </summary>
        private readonly IEngineeredService engineeredService;
        /// <summary>
        /// Set only when a locator is passed to the constructor; otherwise it stays null and no
        /// commit events are forwarded.
        /// </summary>
        private readonly ICommitEventPublisher commitEventPublisher;
        /// <summary>
        /// Classifies a token list or an Rpr list into one EngineeredServiceType, which the IO, IOM
        /// and communication data methods use to choose between the normal and the safety form of
        /// an operation.
        /// </summary>
        private EngineeredPathParser engPathParser;
        /// <summary>
        /// Created unconditionally, so GetCommitEventPublisher never returns null even when no
        /// locator subscribed this accessor to commit events.
        /// </summary>
        private readonly IEngineeredCommitEvneNotifier engCommitEventNotifier;
        private readonly ILogger logger;
        /// <summary>
        /// Holder of data set configurations; the constructor reads its current revisions and, on
        /// success, replaces its contents with what the server returns.
        /// </summary>
        private readonly IDataSetConfigurationHolderCommonage dataSetConfigurationCommonage;
        /// <summary>
        /// When true, the tag parameter stocker methods call the operations without the WithRefTag
        /// suffix; when false (the default for a bool field), they call the WithRefTag forms.
        /// </summary>
        public bool callOldServerIF4Test;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.EngineeredServiceAccessor"/> class.
        /// </summary>
        /// <param name="engineeredService">WCF service proxy</param>
        /// <param name="sessionConfig">Infomation of login session</param>
        /// <param name="projectDefinition">ProjectDefinition</param>
        /// <param name="workingFolderPath">Parent path of download</param>
        /// <param name="urpHelper">UrpHelper instance.</param>
        /// <param name="locator">Function locator instance.</param>
        internal EngineeredServiceAccessor(
            IEngineeredService engineeredService,
            ServiceSessionConfiguration sessionConfig,
            IProjectDefinition projectDefinition,
            string workingFolderPath,
            IUrpHelper urpHelper,
            IDataSetConfigurationHolderCommonage dataSetConfigurationCommonage,
            IFunctionLocator locator = null)
        {
            // Error check.
            ArgumentChecker.CheckNull(engineeredService, "engineeredService");
            // Every required dependency is validated before any field is assigned, so a failing
            // check leaves no half-initialized accessor; only locator may be null.
            ArgumentChecker.CheckNull(sessionConfig, "sessionConfig");
            ArgumentChecker.CheckNull(projectDefinition, "projectDefinition");
            ArgumentChecker.CheckNull(workingFolderPath, "workingFolderPath");
            ArgumentChecker.CheckNull(urpHelper, "urpHelper");
            ArgumentChecker.CheckNull(dataSetConfigurationCommonage, "dataSetConfigurationCommonage");


            this.engineeredService = engineeredService;
            this.sessionConfig = sessionConfig;
            this.projectDefinition = projectDefinition;
            this.workingFolderPath = workingFolderPath;
            this.urpHelper = urpHelper;
            this.dataSetConfigurationCommonage = dataSetConfigurationCommonage;

            // The logger is obtained before UpdateDataSetConfigurationCommonage runs below,
            // because that method and ServiceResultCheck both write to it.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);

            // Create Event publisher.
            if (locator != null)
            {
                // Subscribe.
                commitEventPublisher = locator.LookUp<ICommitEventPublisher>();
                // Subscribing stores a delegate to this instance in the publisher, so the
                // publisher keeps a reference to this accessor for as long as the handler stays
                // attached.
                commitEventPublisher.OnCommitCompleted += OnCommitCompleted;
            }
            // The notifier and the parser must exist before any public method runs; the parser is
            // used by the IO, IOM and communication data methods.
            this.engCommitEventNotifier = new EngineeredCommitEventPublisher();
            this.engPathParser = new EngineeredPathParser();

            // Update Version.
            UpdateDataSetConfigurationCommonage();
        }


        /// <summary>
        /// destructor
        /// </summary>
        ~EngineeredServiceAccessor()
        {
        }
        #endregion

        #region Method

        #region ITagParameterService

        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="token">Specify LastModifyDate comparison source as TagParameterToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(ITagParameterToken token)
        {
            // The null check is explicit and happens before the token list is read, so a null
            // token gives ArgumentNullException rather than a NullReferenceException.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            // An empty token list is answered locally as up to date without contacting the server.
            if (token.GetTokenList().Count == 0)
            {
                return true;
            }

            // The callee must assign an out parameter, so this initial true is returned only if
            // the proxy call never completes and HandleWCFException returns without throwing.
            bool isLatest = true;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            // The try covers only the remote call; the result check below runs outside it, so an
            // exception thrown by ServiceResultCheck is not routed to HandleWCFException.
            try
            {
                // The server compares the token's recorded modification dates against the
                // project's current data and reports the outcome through isLatest.
                serviceResult = engineeredService.IsLatestByTagParameterToken(
                    projectDefinition.ProjectId,
                    token,
                    out isLatest);
            }
            catch (Exception e)
            {
                // If this handler returns instead of throwing, execution continues with the
                // locally constructed ServiceResult from above.
                ExceptionHandler.HandleWCFException(e);
            }
            // Runs on both paths: after a successful call it checks the server's result, and after
            // a handled exception it checks the local default result.
            this.ServiceResultCheck(serviceResult);

            // Reached only when ServiceResultCheck did not throw.
            return isLatest;
        }

        /// <summary>
        /// Get file version ITagParameterStocker.
        /// </summary>
        /// <returns>ITagParameterStocker object.</returns>
        /// <param name="token">Specify get file source as TagParameterToken.</param>
        public ITagParameterStocker GetLatestTagParameterStocker(ITagParameterToken token)
        {
            // Same validation as IsLatest: null is rejected before anything else.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                // An empty request returns a fresh empty stocker marked as token-sourced, with no
                // server call; the list overload marks its empty stocker as Urp-sourced instead.
                return new TagParameterStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest TagParameterStocker.
            ITagParameterStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The flag selects between two server operations with identical parameters. For
                // example, with the default false a request for the token goes to
                // GetLatestTagParameterStockerByTokenWithRefTag.
                serviceResult = callOldServerIF4Test ?
                    engineeredService.GetLatestTagParameterStockerByToken(projectDefinition.ProjectId, token, out stocker) :
                    engineeredService.GetLatestTagParameterStockerByTokenWithRefTag(projectDefinition.ProjectId, token, out stocker);
            }
            catch (Exception e)
            {
                // If this returns without throwing, stocker stays null and the local result is
                // checked next.
                ExceptionHandler.HandleWCFException(e);
            }
            this.ServiceResultCheck(serviceResult);

            // May be null only if the remote call never assigned it and neither the handler nor
            // the result check threw.
            return stocker;
        }

        /// <summary>
        /// Get file version ITagParameterStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>ITagParameterStocker object.</returns>
        public ITagParameterStocker GetLatestTagParameterStocker(IList<Urp> fileList)
        {
            // A null list throws; an empty list, handled next, does not.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                // Empty input returns an empty Urp-sourced stocker locally.
                return new TagParameterStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest TagParameterStocker.
            ITagParameterStocker stocker = null;
            // Each Urp contributes only its RelativePath, and order is kept. For example, two Urps
            // produce a two-element Rpr list in the same order, so the server never sees the Urp
            // objects themselves.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The same test switch as the token overload, here choosing between the Rpr-based
                // operations.
                serviceResult = callOldServerIF4Test ?
                    engineeredService.GetLatestTagParameterStockerByRpr(projectDefinition.ProjectId, rprList, out stocker) :
                    engineeredService.GetLatestTagParameterStockerByRprWithRefTag(projectDefinition.ProjectId, rprList, out stocker);
            }
            catch (Exception e)
            {
                // Exceptions from either operation end up here.
                ExceptionHandler.HandleWCFException(e);
            }
            // Verifies the server's result before the stocker is handed back.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region IGenericNameService
        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="token">Specify LastModifyDate comparison source as GenericNameToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(IGenericNameToken token)
        {
            // Null check first, so GetTokenList is never called on null.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                // Nothing to compare, so the request counts as up to date.
                return true;
            }

            bool isLatest = true;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Generic names have no safety variant, so no parser or type check is involved,
                // unlike the IO and IOM methods.
                serviceResult = engineeredService.IsLatestByGenericNameToken(
                    projectDefinition.ProjectId,
                    token,
                    out isLatest);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // The caller's method name is logged by ServiceResultCheck if the result reports
            // failure.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get IGenericNameStocker.
        /// </summary>
        /// <returns>Object.</returns>
        /// <param name="token">Specify get file source as GenericNameToken.</param>
        public IGenericNameStocker GetLatestGenericNameStocker(IGenericNameToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                return new TagParameterStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest GenericNameStocker.
            IGenericNameStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The server fills stocker from the token's entries for this project.
                serviceResult = engineeredService.GetLatestGenericNameStockerByToken(
                    projectDefinition.ProjectId,
                    token,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Throws through ThrowExceptionIfError when the server did not succeed.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get IGenericNameStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>IGenericNameStocker object.</returns>
        public IGenericNameStocker GetLatestGenericNameStocker(IList<Urp> fileList)
        {
            // Rejects null before the list is read.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                return new TagParameterStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest GenericNameStocker.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();
            IGenericNameStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // A single remote call covers all paths in the list.
                serviceResult = engineeredService.GetLatestGenericNameStockerByRpr(
                   projectDefinition.ProjectId,
                    rprList,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Result check after the call or after a handled exception.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region IIOService
        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="ioDataToken">Specify LastModifyDate comparison source as IIOToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(IIOToken ioDataToken)
        {
            // Null check before the token list is read.
            if (ioDataToken == null)
            {
                throw new ArgumentNullException("ioDataToken");
            }
            if (ioDataToken.GetTokenList().Count == 0)
            {
                // An empty IO token list is reported as latest without classifying or calling.
                return true;
            }

            bool isLatest = true;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // The whole token list is classified as one type; mixed or unrecognized content is
            // expected to come back as a type the check below rejects.
            EngineeredServiceType type = engPathParser.GetServiceType(ioDataToken.GetTokenList());
            // This two-argument check throws InvalidDataException before any remote call. For
            // example, with expect IO|SafetyIO, an actual SafetyIO gives a non-zero intersection
            // and passes, while a type sharing no bit with that mask throws.
            CheckServiceType(EngineeredServiceType.IO | EngineeredServiceType.SafetyIO, type);

            try
            {
                // Only an exact match chooses a branch; a value that passes the mask check but
                // equals neither IO nor SafetyIO reaches no remote call, and isLatest stays true.
                if (type == EngineeredServiceType.IO)
                {
                    serviceResult = engineeredService.IsLatestByIOToken(
                        projectDefinition.ProjectId,
                        ioDataToken,
                        out isLatest);
                }
                else if (type == EngineeredServiceType.SafetyIO)
                {
                    // The safety form also sends AccessLibVersion.CurrentAccessLibVersion
                    // alongside the project id and token.
                    serviceResult = engineeredService.IsLatestByIOTokenForSIO(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        ioDataToken,
                        out isLatest);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Validates whichever result the chosen branch produced, or the local default when no
            // branch ran.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get IIOStocker.
        /// </summary>
        /// <returns>Object.</returns>
        /// <param name="ioDataToken">Specify get file source as IIOToken.</param>
        public IIOStocker GetLatestIOStocker(IIOToken ioDataToken)
        {
            // Null token rejected first.
            if (ioDataToken == null)
            {
                throw new ArgumentNullException("ioDataToken");
            }
            if (ioDataToken.GetTokenList().Count == 0)
            {
                // Empty token list: an empty token-sourced IO stocker is returned without a server
                // call.
                return new IOStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest IOStocker.
            IIOStocker stocker = null;


            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // The same classification as IsLatest, applied to the token entries.
            EngineeredServiceType type = engPathParser.GetServiceType(ioDataToken.GetTokenList());
            // Throws for types outside IO and SafetyIO, so the branches below see only types whose
            // bits overlap the mask.
            CheckServiceType(EngineeredServiceType.IO | EngineeredServiceType.SafetyIO, type);

            try
            {
                // The normal IO operation needs only the project id and the token.
                if (type == EngineeredServiceType.IO)
                {
                    serviceResult = engineeredService.GetLatestIOStockerByToken(
                        projectDefinition.ProjectId,
                        ioDataToken,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyIO)
                {
                    // The safety IO operation additionally receives the access library version.
                    serviceResult = engineeredService.GetLatestIOStockerByTokenForSIO(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        ioDataToken,
                        out stocker);
                }
            }
            catch (Exception e)
            {
                // If this returns, stocker stays null.
                ExceptionHandler.HandleWCFException(e);
            }
            this.ServiceResultCheck(serviceResult);

            // Null only if no branch assigned it and nothing threw along the way.
            return stocker;
        }

        /// <summary>
        /// Get file version IIOStocker.
        /// </summary>
        /// <returns>Object.</returns>
        /// <param name="fileList">URPs to get version of file.</param>
        public IIOStocker GetLatestIOStocker(IList<Urp> fileList)
        {
            // Null list rejected; an empty list is answered locally next.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                // Urp-sourced empty stocker, so callers can tell which kind of request produced
                // it.
                return new IOStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest IOStocker.
            IIOStocker stocker = null;
            // Conversion happens before classification because the parser is given Rpr paths here
            // rather than tokens.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // Classification works on the relative paths themselves in this overload.
            EngineeredServiceType type = engPathParser.GetServiceType(rprList);
            // An unsupported or Unspecified path type throws InvalidDataException here, before any
            // remote call.
            CheckServiceType(EngineeredServiceType.IO | EngineeredServiceType.SafetyIO, type);

            try
            {
                if (type == EngineeredServiceType.IO)
                {
                    // Normal IO fetch by relative paths.
                    serviceResult = engineeredService.GetLatestIOStockerByRpr(
                        projectDefinition.ProjectId,
                        rprList,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyIO)
                {
                    // Safety IO fetch, carrying the access library version as well.
                    serviceResult = engineeredService.GetLatestIOStockerByRprForSIO(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        rprList,
                        out stocker);
                }

            }
            catch (Exception e)
            {
                // Exceptions from either branch are handled the same way.
                ExceptionHandler.HandleWCFException(e);
            }
            // Result check after the branch.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get specified IO source related URP list.
        /// </summary>
        /// <param name="sourceId">Source identifier of IO.</param>
        /// <returns>URP list.</returns>
        public IList<Urp> GetURPListRelatedSourceForIO(SourceId sourceId)
        {
            // A null source id is rejected before the remote call.
            if (sourceId == null)
            {
                throw new ArgumentNullException("sourceId");
            }

            // Filled by the server through the out parameter.
            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The server returns the relative paths of IO files that relate to this source.
                serviceResult = engineeredService.GetRprListRelatedSourceForIO(
                    projectDefinition.ProjectId,
                    sourceId,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // The check must run before the conversion below, because a failed result is meant to
            // throw before rprList is used.
            this.ServiceResultCheck(serviceResult);

            // Change relative paths.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }


        /// <summary>
        /// Get specified SafetyIO source related URP list.
        /// </summary>
        /// <param name="sourceId">Source identifier of SafetyIO.</param>
        /// <returns>URP list.</returns>
        public IList<Urp> GetURPListRelatedSourceForSIO(SourceId sourceId)
        {
            // Same guard as the IO variant.
            if (sourceId == null)
            {
                throw new ArgumentNullException("sourceId");
            }

            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Unlike the IO variant, the safety form also sends the access library version.
                serviceResult = engineeredService.GetRprListRelatedSourceForSIO(
                    projectDefinition.ProjectId,
                    AccessLibVersion.CurrentAccessLibVersion,
                    sourceId,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // If this does not throw, each returned relative path is turned into a Urp by
            // urpHelper, keeping order.
            this.ServiceResultCheck(serviceResult);

            // Change relative paths.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }


        /// <summary>
        /// Get SafetyIO lists.
        /// </summary>
        /// <param name="rsProject">RSProject name.</param>
        /// <param name="scs">SCS name.</param>
        /// <returns>SafetyIO list URPs</returns>
        public IList<Urp> GetSafetyIOLists(
            SystemProjectName rsProject,
            StationName scs)
        {
            // Both names are required; each is checked separately, so the exception names the
            // argument that was null.
            if (rsProject == null)
            {
                throw new ArgumentNullException("rsProject");
            }
            if (scs == null)
            {
                throw new ArgumentNullException("scs");
            }

            // Assigned by the server call below.
            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // One call lists all safety IO files for the given project and station pair,
                // together with the access library version.
                serviceResult = engineeredService.GetSafetyIOLists(
                    projectDefinition.ProjectId,
                    AccessLibVersion.CurrentAccessLibVersion,
                    rsProject,
                    scs,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Must pass before rprList is converted.
            this.ServiceResultCheck(serviceResult);

            // Each Rpr becomes a Urp through urpHelper, one to one and in server order.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }
        #endregion

        #region IIOMService
        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="ioDataToken">Specify LastModifyDate comparison source as IIOMToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(IIOMToken ioDataToken)
        {
            // Null check before reading the token list.
            if (ioDataToken == null)
            {
                throw new ArgumentNullException("ioDataToken");
            }
            if (ioDataToken.GetTokenList().Count == 0)
            {
                // Nothing to compare, so the request counts as latest.
                return true;
            }

            bool isLatest = true;
            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // The IOM methods use the same parser, but they accept a different pair of types.
            EngineeredServiceType type = engPathParser.GetServiceType(ioDataToken.GetTokenList());
            // Throws unless the type overlaps IOM or SafetyIOM.
            CheckServiceType(EngineeredServiceType.IOM | EngineeredServiceType.SafetyIOM, type);

            try
            {
                if (type == EngineeredServiceType.IOM)
                {
                    // Normal IOM comparison with the project id and token only.
                    serviceResult = engineeredService.IsLatestByIOMToken(
                        projectDefinition.ProjectId,
                        ioDataToken,
                        out isLatest);
                }
                else if (type == EngineeredServiceType.SafetyIOM)
                {
                    // Safety IOM comparison, also carrying the access library version.
                    serviceResult = engineeredService.IsLatestByIOMTokenForSIOM(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        ioDataToken,
                        out isLatest);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Checks whatever result is current after the branch.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get IIOMStocker.
        /// </summary>
        /// <returns>Object.</returns>
        /// <param name="ioDataToken">Specify get file source as IIOMToken.</param>
        public IIOMStocker GetLatestIOMStocker(IIOMToken ioDataToken)
        {
            // Rejects null before anything else.
            if (ioDataToken == null)
            {
                throw new ArgumentNullException("ioDataToken");
            }
            if (ioDataToken.GetTokenList().Count == 0)
            {
                // Empty request: an empty token-sourced IOM stocker is built locally.
                return new IOMStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest IOMStocker.
            IIOMStocker stocker = null;
            // A freshly constructed result stands in until a branch assigns the server's result.
            ServiceResult serviceResult = new ServiceResult();

            // The token list is classified before the try, so a classification or check failure
            // propagates directly instead of passing through HandleWCFException.
            EngineeredServiceType type = engPathParser.GetServiceType(ioDataToken.GetTokenList());
            CheckServiceType(EngineeredServiceType.IOM | EngineeredServiceType.SafetyIOM, type);

            try
            {
                if (type == EngineeredServiceType.IOM)
                {
                    // Normal IOM stocker fetch.
                    serviceResult = engineeredService.GetLatestIOMStockerByToken(
                        projectDefinition.ProjectId,
                        ioDataToken,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyIOM)
                {
                    // Safety IOM stocker fetch, adding the access library version.
                    serviceResult = engineeredService.GetLatestIOMStockerByTokenForSIOM(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        ioDataToken,
                        out stocker);
                }
            }
            catch (Exception e)
            {
                // If this returns, stocker remains null.
                ExceptionHandler.HandleWCFException(e);
            }
            this.ServiceResultCheck(serviceResult);

            // Reached only after the result check passes.
            return stocker;
        }

        /// <summary>
        /// Get file version IIOMStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>IIOMStocker object.</returns>
        public IIOMStocker GetLatestIOMStocker(IList<Urp> fileList)
        {
            // Null list rejected.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                // Empty list: an empty Urp-sourced IOM stocker.
                return new IOMStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest IOMStocker.
            IIOMStocker stocker = null;
            // Relative paths are extracted in input order.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // Classification by relative path for the Urp overload.
            EngineeredServiceType type = engPathParser.GetServiceType(rprList);
            // Throws InvalidDataException for types outside IOM and SafetyIOM.
            CheckServiceType(EngineeredServiceType.IOM | EngineeredServiceType.SafetyIOM, type);

            try
            {
                if (type == EngineeredServiceType.IOM)
                {
                    // Normal IOM fetch by paths.
                    serviceResult = engineeredService.GetLatestIOMStockerByRpr(
                        projectDefinition.ProjectId,
                        rprList,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyIOM)
                {
                    // Safety IOM fetch by paths, with the access library version.
                    serviceResult = engineeredService.GetLatestIOMStockerByRprForSIOM(
                        projectDefinition.ProjectId,
                        AccessLibVersion.CurrentAccessLibVersion,
                        rprList,
                        out stocker);
                }


            }
            catch (Exception e)
            {
                // Exceptions from either branch are handled here.
                ExceptionHandler.HandleWCFException(e);
            }
            // Verifies the server result before returning.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region ICommunicationDataService
        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="token">Specify LastModifyDate comparison source as ICommunicationDataToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(ICommunicationDataToken token)
        {
            // Null check before anything is read.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                // An empty communication data token is up to date by definition here.
                return true;
            }

            // Unlike the IO and IOM methods, this initial true can be the answer: an unsupported
            // type only logs a warning, no branch runs, and the method returns true after checking
            // the local result.
            bool isLatest = true;
            ServiceResult serviceResult = new ServiceResult();

            // Communication data tokens are classified through their Rpr values, which also feed
            // the warning text if the type is unsupported.
            IList<Rpr> rprList = token.GetTokenList().Select(innerToken => innerToken.GetRpr()).ToList();
            EngineeredServiceType type = engPathParser.GetServiceType(rprList);
            // This three-argument overload only logs a warning with the paths and returns, so an
            // unsupported type does not stop the method.
            CheckServiceType(EngineeredServiceType.CommunicationData | EngineeredServiceType.SafetyCommunicationData, type, rprList);
            try
            {
                // The normal and safety operations take the same arguments; only the type decides
                // which one is called.
                if (type == EngineeredServiceType.CommunicationData)
                {
                    serviceResult = engineeredService.IsLatestByCommunicationDataToken(
                        projectDefinition.ProjectId,
                        token,
                        out isLatest);
                }
                else if (type == EngineeredServiceType.SafetyCommunicationData)
                {
                    // The safety communication data operation, unlike the safety IO ones, does not
                    // take the access library version.
                    serviceResult = engineeredService.IsLatestBySafetyCommunicationDataToken(
                        projectDefinition.ProjectId,
                        token,
                        out isLatest);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Checks the server's result, or the local default if no branch ran or the call failed
            // and was handled.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get ICommunicationDataStocker.
        /// </summary>
        /// <returns>Object.</returns>
        /// <param name="token">Specify get file source as ICommunicationDataToken.</param>
        public ICommunicationDataStocker GetLatestCommunicationDataStocker(ICommunicationDataToken token)
        {
            // Only null is rejected up front.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }

            // Created before the empty check so it serves two cases: it is the answer to an empty
            // request, and it is returned unchanged when the type matches neither branch.
            ICommunicationDataStocker stocker = new CommunicationDataStocker(new EngineeredDataStocker(StockerSource.Token));

            // An empty token list returns the pre-built empty stocker without a server call.
            if (token.GetTokenList().Count == 0)
            {
                return stocker;
            }

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();

            // The token entries are turned into Rprs so the parser and the warning can use
            // relative paths.
            IList<Rpr> rprList = token.GetTokenList().Select(innerToken => innerToken.GetRpr()).ToList();
            EngineeredServiceType type = engPathParser.GetServiceType(rprList);
            // Logs and continues on an unsupported type, leaving the pre-built stocker to be
            // returned.
            CheckServiceType(EngineeredServiceType.CommunicationData | EngineeredServiceType.SafetyCommunicationData, type, rprList);
            try
            {
                // The out argument replaces the pre-built stocker only when this or the next
                // branch runs.
                if (type == EngineeredServiceType.CommunicationData)
                {
                    serviceResult = engineeredService.GetLatestCommunicationDataStockerByToken(
                        projectDefinition.ProjectId,
                        token,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyCommunicationData)
                {
                    // Safety fetch by token, with the same argument list as the normal fetch.
                    serviceResult = engineeredService.GetLatestSafetyCommunicationDataStockerByToken(
                        projectDefinition.ProjectId,
                        token,
                        out stocker);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Result check before the stocker is returned.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get file version ICommunicationDataStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>ICommunicationDataStocker object.</returns>
        public ICommunicationDataStocker GetLatestCommunicationDataStocker(IList<Urp> fileList)
        {
            // Null list rejected.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }

            // Serves as both the empty-input answer and the fallback when the type is unsupported.
            ICommunicationDataStocker stocker = new CommunicationDataStocker(new EngineeredDataStocker(StockerSource.Urp));
            // Empty input: the Urp-sourced empty stocker is returned with no server call.
            if (fileList.Count == 0)
            {
                return stocker;
            }

            // Paths extracted in input order for both classification and the call.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            // Classification by path, as in the other Urp overloads.
            EngineeredServiceType type = engPathParser.GetServiceType(rprList);
            // An unsupported type is logged with every path and execution continues without a
            // remote call.
            CheckServiceType(EngineeredServiceType.CommunicationData | EngineeredServiceType.SafetyCommunicationData, type, rprList);
            try
            {
                if (type == EngineeredServiceType.CommunicationData)
                {
                    // Normal communication data fetch by relative paths.
                    serviceResult = engineeredService.GetLatestCommunicationDataStockerByRpr(
                        projectDefinition.ProjectId,
                        rprList,
                        out stocker);
                }
                else if (type == EngineeredServiceType.SafetyCommunicationData)
                {
                    // Safety communication data fetch by relative paths.
                    serviceResult = engineeredService.GetLatestSafetyCommunicationDataStockerByRpr(
                        projectDefinition.ProjectId,
                        rprList,
                        out stocker);
                }
            }
            catch (Exception e)
            {
                // Exceptions from either branch are handled here.
                ExceptionHandler.HandleWCFException(e);
            }
            // Validates the server result or the local default.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get specified CommData source related URP list.
        /// </summary>
        /// <param name="sourceId">Source identifier of IO.</param>
        /// <returns>URP list.</returns>
        public IList<Urp> GetUrpListRelatedSourceForCommData(SourceId sourceId)
        {
            // Null source id rejected.
            if (sourceId == null)
            {
                throw new ArgumentNullException("sourceId");
            }

            // Filled by the server through the out parameter.
            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Returns relative paths of communication data files related to this source.
                serviceResult = engineeredService.GetRprListRelatedSourceForCommData(
                    projectDefinition.ProjectId,
                    sourceId,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Must pass before rprList is converted.
            this.ServiceResultCheck(serviceResult);

            // Change relative paths.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }

        /// <summary>
        /// Get specified safetyCommData source related URP list.
        /// </summary>
        /// <param name="sourceId">Source identifier of IO.</param>
        /// <returns>URP list.</returns>
        public IList<Urp> GetUrpListRelatedSourceForSafetyCommData(SourceId sourceId)
        {
            // Same guard as the non-safety variant.
            if (sourceId == null)
            {
                throw new ArgumentNullException("sourceId");
            }

            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The safety communication data variant takes no access library version, unlike
                // GetURPListRelatedSourceForSIO.
                serviceResult = engineeredService.GetRprListRelatedSourceForSafetyCommData(
                    projectDefinition.ProjectId,
                    sourceId,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Throws on a failed result before the paths are converted.
            this.ServiceResultCheck(serviceResult);

            // Change relative paths.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }

        /// <summary>
        /// Get SafetyCommData lists.
        /// </summary>
        /// <param name="rsProject">RSProject name.</param>
        /// <param name="scs">SCS name.</param>
        /// <returns>SafetyCommData list URPs</returns>
        public IList<Urp> GetSafetyCommDataLists(
            SystemProjectName rsProject,
            StationName scs)
        {
            // Both names are required; each is checked on its own, so the exception names the
            // argument that was null.
            if (rsProject == null)
            {
                throw new ArgumentNullException("rsProject");
            }
            if (scs == null)
            {
                throw new ArgumentNullException("scs");
            }

            // Assigned by the server call below.
            IList<Rpr> rprList = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Lists safety communication data files for the project and station, passing the
                // access library version.
                serviceResult = engineeredService.GetSafetyCommDataLists(
                    projectDefinition.ProjectId,
                    AccessLibVersion.CurrentAccessLibVersion,
                    rsProject,
                    scs,
                    out rprList);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Must pass before the conversion below.
            this.ServiceResultCheck(serviceResult);

            // One Urp per returned path, created through urpHelper and kept in server order.
            return rprList.Select(rpr => urpHelper.CreateUrp(rpr.RelativePath)).ToList();
        }
        #endregion

        #region IAlarmAttributeService

        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="alarmAttributeToken">Specify LastModifyDate comparison source as AlarmAttributeToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(IAlarmAttributeToken alarmAttributeToken)
        {
            // Null check before the token list is read.
            if (alarmAttributeToken == null)
            {
                throw new ArgumentNullException("alarmAttributeToken");
            }
            if (alarmAttributeToken.GetTokenList().Count == 0)
            {
                // Empty token: latest by definition, with no server call.
                return true;
            }

            // Overwritten by the out parameter when the call completes.
            bool isLatest = true;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Alarm attributes have a single operation, so no type classification happens.
                serviceResult = engineeredService.IsLatestByAlarmAttributeToken(
                    projectDefinition.ProjectId,
                    alarmAttributeToken,
                    out isLatest);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Throws through ThrowExceptionIfError on an unsuccessful result.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get file version IAlarmAttributeStocker.
        /// </summary>
        /// <returns>IAlarmAttributeStocker object.</returns>
        /// <param name="alarmAttributeToken">Specify get file source as AlarmAttributeToken.</param>
        public IAlarmAttributeStocker GetLatestAlarmAttributeStocker(IAlarmAttributeToken alarmAttributeToken)
        {
            // Null rejected first.
            if (alarmAttributeToken == null)
            {
                throw new ArgumentNullException("alarmAttributeToken");
            }
            if (alarmAttributeToken.GetTokenList().Count == 0)
            {
                // Empty request answered with an empty token-sourced stocker.
                return new AlarmAttributeStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest AlarmAttributeStocker.
            IAlarmAttributeStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Fetches the latest alarm attribute data for the token's entries.
                serviceResult = engineeredService.GetLatestAlarmAttributeStockerByToken(
                    projectDefinition.ProjectId,
                    alarmAttributeToken,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Result check before returning.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get file version IAlarmAttributeStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>IAlarmAttributeStocker object.</returns>
        public IAlarmAttributeStocker GetLatestAlarmAttributeStocker(IList<Urp> fileList)
        {
            // Null list rejected.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                // Empty list answered with an empty Urp-sourced stocker.
                return new AlarmAttributeStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest AlarmAttributeStocker.
            IAlarmAttributeStocker stocker = null;
            // Urps reduced to relative paths in input order.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // A single call covers the whole path list.
                serviceResult = engineeredService.GetLatestAlarmAttributeStockerByRpr(
                    projectDefinition.ProjectId,
                    rprList,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Checks the server result.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region IRuleService
        /// <summary>
        /// Get latest IRuleStocker.
        /// </summary>
        /// <param name="filterList">filter list.</param>
        /// <returns>Get stocker.</returns>
        public IRuleStocker GetLatestRuleStocker(IList<SignalFilterKeys> filterList)
        {
            // Only null is rejected; there is no empty-list shortcut, so an empty filter list is
            // still sent to the server.
            if (filterList == null)
            {
                throw new ArgumentNullException("filterList");
            }
            // Remains null unless the server call assigns it.
            IRuleStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // The filter list is passed through as is, together with the project id.
                serviceResult = engineeredService.GetLatestRuleStocker(
                    projectDefinition.ProjectId,
                    filterList,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Throws on a failed result before the stocker is returned.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region ITuningParameterService

        /// <summary>
        /// Get file version LastModifiedDate.
        /// </summary>
        /// <param name="token">Specify LastModifyDate comparison source as TuningParameterToken.</param>
        /// <returns><c>true</c>, if latest, <c>false</c> otherwise.</returns>
        public bool IsLatest(ITuningParameterToken token)
        {
            // Null check before reading the token list.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                // Empty token: reported as latest without a server call.
                return true;
            }

            // Replaced by the server's answer when the call completes.
            bool isLatest = true;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Tuning parameters have one operation, so no classification is needed.
                serviceResult = engineeredService.IsLatestByTuningParameterToken(
                    projectDefinition.ProjectId,
                    token,
                    out isLatest);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Checks the result of the call, or the local default if the call failed and was
            // handled.
            this.ServiceResultCheck(serviceResult);

            return isLatest;
        }

        /// <summary>
        /// Get file version ITuningParameterStocker.
        /// </summary>
        /// <returns>ITuningParameterStocker object.</returns>
        /// <param name="token">Specify get file source as TuningParameterToken.</param>
        public ITuningParameterStocker GetLatestTuningParameterStocker(ITuningParameterToken token)
        {
            // Null rejected first.
            if (token == null)
            {
                throw new ArgumentNullException("token");
            }
            if (token.GetTokenList().Count == 0)
            {
                // Empty request: an empty token-sourced tuning parameter stocker.
                return new TuningParameterStocker(new EngineeredDataStocker(StockerSource.Token));
            }

            // Get Latest TuningParameterStocker.
            ITuningParameterStocker stocker = null;

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // Fetches the latest tuning parameter data for the token.
                serviceResult = engineeredService.GetLatestTuningParameterStockerByToken(
                    projectDefinition.ProjectId,
                    token,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Result check before the stocker is returned.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }

        /// <summary>
        /// Get file version ITuningParameterStocker.
        /// </summary>
        /// <param name="fileList">URPs to get version of file.</param>
        /// <returns>ITuningParameterStocker object.</returns>
        public ITuningParameterStocker GetLatestTuningParameterStocker(IList<Urp> fileList)
        {
            // Null list rejected.
            if (fileList == null)
            {
                throw new ArgumentNullException("fileList");
            }
            if (fileList.Count == 0)
            {
                // Empty list: an empty Urp-sourced stocker, with no server call.
                return new TuningParameterStocker(new EngineeredDataStocker(StockerSource.Urp));
            }

            // Get Latest TuningParameterStocker.
            ITuningParameterStocker stocker = null;
            // Paths extracted in input order.
            IList<Rpr> rprList = fileList.Select(urp => new Rpr(urp.RelativePath)).ToList();

            // ServiceResult object.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                // One call covers all the paths.
                serviceResult = engineeredService.GetLatestTuningParameterStockerByRpr(
                    projectDefinition.ProjectId,
                    rprList,
                    out stocker);
            }
            catch (Exception e)
            {
                ExceptionHandler.HandleWCFException(e);
            }
            // Verifies the server result.
            this.ServiceResultCheck(serviceResult);

            return stocker;
        }
        #endregion

        #region IEngineeredCommitEventPublisher
        /// <summary>
        /// Returns the same notifier instance on every call, typed as object, so callers cast it to
        /// the interface they need; it receives events only if a locator was given at construction.
        /// </summary>
        public object GetCommitEventPublisher()
        {
            return engCommitEventNotifier;
        }
        #endregion
        #endregion

        #region private method
        /// <summary>
        /// Checks the service result.
        /// </summary>
        /// <param name="result">Service Client result.</param>
        private void ServiceResultCheck(ServiceResult result)
        {
            // A successful result returns immediately with no logging.
            if (result.Succeeded)
            {
                return;
            }

            // Frame 1 is the method that called ServiceResultCheck, so the log names the public
            // operation, or UpdateDataSetConfigurationCommonage, rather than this helper.
            var stackTrace = new System.Diagnostics.StackFrame(1, true);
            // Only the method name is kept, for the log prefix.
            var caller = stackTrace.GetMethod().Name;

            // Logged before the throw, so the failure is recorded even if the caller catches the
            // exception.
            logger.Error(string.Format("[{0}]Canceled server process.", caller));

            // Passes urpHelper so that error reporting can work with project paths; this is the
            // point where an unsuccessful result is expected to become an exception.
            result.ThrowExceptionIfError(urpHelper);
        }

        /// <summary>
        /// Process when commit completed.
        /// </summary>
        /// <param name="e">The e.</param>
        private void OnCommitCompleted(CommitCompletedEventArgs e)
        {
            // Guards against a publisher raising the event with null arguments.
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }
            // Relays the event unchanged to the local notifier, which is the object
            // GetCommitEventPublisher hands out.
            engCommitEventNotifier.NotifyCommitCompleted(e);
        }

        /// <summary>
        /// Updates DataSetConfiguration's STs to dataSetConfigurationCommonage.
        /// </summary>
        private void UpdateDataSetConfigurationCommonage()
        {
            // The holder's current revisions are sent so the server can compare them against its
            // own.
            var currentVersion = dataSetConfigurationCommonage.GetRevisions();
            IDictionary<string, IDataSetConfigurationHolder> dataSetConfigurationConfigs = null;

            // Starts as null rather than as a new ServiceResult, so a missing result can be
            // detected below.
            ServiceResult serviceResult = null;

            try
            {
                // Not scoped to a project: only the access library version and the current
                // revisions are sent.
                serviceResult = engineeredService.GetDataSetConfigurations(
                    AccessLibVersion.CurrentAccessLibVersion,
                    currentVersion,
                    out dataSetConfigurationConfigs);
            }
            catch (ActionNotSupportedException e)
            {
                // ActionNotSupportedException means the endpoint does not offer this operation; it
                // is logged as a warning, serviceResult stays null, and construction goes on
                // without updating the holder.
                logger.Warn("UpdateDataSetConfigurationCommonage error", e);
            }
            catch (Exception e)
            {
                // Any other exception goes to the common handler; if it returns, serviceResult is
                // still null.
                ExceptionHandler.HandleWCFException(e);
            }

            // Null here means the call did not complete, so the holder is left as it was.
            if (serviceResult == null)
            {
                return;
            }
            // A failed server result throws here, and since this runs in the constructor,
            // construction fails.
            this.ServiceResultCheck(serviceResult);
            // Reached only after success; the holder is updated with the dictionary the server
            // returned.
            dataSetConfigurationCommonage.Update(dataSetConfigurationConfigs);
        }

        /// <summary>
        /// A strict check used by the IO and IOM methods: it throws InvalidDataException when the
        /// type is unsupported.
        /// </summary>
        private void CheckServiceType(EngineeredServiceType expect, EngineeredServiceType actual)
        {

            // Unspecified;<!Always combination>
            if (actual == EngineeredServiceType.Unspecified)
            {
                // Unspecified is rejected outright, whatever bits the expected mask has.
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "Not supported file.");
            }

            // Normal.
            if ((actual & expect) == 0)
            {
                // A type sharing no bit with the expected mask is rejected. For example, expect
                // IOM|SafetyIOM with actual IO throws here if IO has no bit in common with either
                // flag.
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "Not supported file.");
            }

            // Returning means the type overlaps the mask; the callers still compare it for exact
            // equality when choosing a branch.
            return;
        }
        /// <summary>
        /// A lenient check used by the communication data methods: the same conditions as the
        /// strict overload, but it only logs, so the caller continues.
        /// </summary>
        private void CheckServiceType(EngineeredServiceType expect, EngineeredServiceType actual, IList<Rpr> fileList)
        {

            // Unspecified;<!Always combination>
            if (actual == EngineeredServiceType.Unspecified || (actual & expect) == 0)
            {
                // The warning lists every relative path on its own line, so the log shows which
                // files were classified as unsupported.
                logger.Warn("Not supported file. \r\n" + string.Join(Environment.NewLine, fileList.Select(rpr => rpr.RelativePath).ToArray()));
                // Returns without throwing, so the caller continues and, with no matching branch,
                // falls back to its pre-built result.
                return;
            }

            return;
        }
        #endregion
    }
}
