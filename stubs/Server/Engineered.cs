// Stand-in for the engineering server (see EngineeringServer.cs): the Engineered service. It
// answers from the engineered files committed in the project's repository (ServerData.Engineered.cs),
// read with the library's own file readers, layouts and row creators; a file's change set is the
// revision that last changed it. Where a reader's table is not its layout's (alarm attributes, tuning
// parameters, a control logic database's tags and, for generic names, its parameters), the columns
// of the same name are moved into the layout's table.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IEngineeredService
    {
        static partial void AddEngineeredEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IEngineeredService), binding, "Engineered", listenUri);
        }

        /// <summary>
        /// One kind of engineered file: its file name (the kinds looked up by name), its layout, how
        /// the library reads a local copy of it (with its repository path) and makes rows of the
        /// layout's tables, and the reader's tables whose columns go into a layout table (reader
        /// table to layout table), if any.
        /// </summary>
        private sealed class EngineeredKind
        {
            public string FileName;
            public Func<IDataSetConfigurationHolder> Layout;
            public Func<string, Rpr, DataSet> Read;
            public Func<IDataSetConfigurationHolder, DataSet, IDictionary<Rpr, IList<IRowSurrogated>>> Rows;
            public IDictionary<string, string> Moves = new Dictionary<string, string>();
        }

        private static readonly EngineeredFileHandlerFactory Handlers = new EngineeredFileHandlerFactory();

        private static readonly EngineeredKind ProcessIO = new EngineeredKind
        {
            FileName = "IOList.sqlite",
            Layout = () => new DataSetConfigurationHolderForPIO(),
            Read = (local, file) => Handlers.CreateIOFileReader().Read(local),
            Rows = (layout, dataSet) => new IORowCreator(layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind SafetyIO = new EngineeredKind
        {
            FileName = "SafetyIOList.sqlite",
            Layout = () => new DataSetConfigurationHolderForSIO(),
            Read = (local, file) => Handlers.CreateSIOFileReader().Read(local),
            Rows = (layout, dataSet) => new IORowCreator(layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind CommData = new EngineeredKind
        {
            FileName = "CommDataList.sqlite",
            Layout = () => new DataSetConfigurationHolderForCIO(),
            Read = (local, file) => Handlers.CreateCommunicationDataFileReader().Read(local),
            Rows = (layout, dataSet) => new CommunicationDataRowCreator((IDataSetConfigurationHolderForCIO)layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind SafetyCommData = new EngineeredKind
        {
            FileName = "SafetyCommDataList.sqlite",
            Layout = () => new DataSetConfigurationHolderForSCIO(),
            Read = (local, file) => Handlers.CreateSafetyCommunicationDataFileReader().Read(local),
            Rows = (layout, dataSet) => new Engineered.SCIO.SafetyCommunicationDataRowCreator((IDataSetConfigurationHolderForCIO)layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind IOModule = new EngineeredKind
        {
            Layout = () => new DataSetConfigurationHolderForIOM(),
            Read = (local, file) => ReadStream(local, stream => Handlers.CreateIOMFileHandler().ReadCheckinFile(file, stream)),
            Rows = (layout, dataSet) => new IOMRowCreator(layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind SafetyIOModule = new EngineeredKind
        {
            Layout = () => new DataSetConfigurationHolderForSIOM(),
            Read = (local, file) => ReadStream(local, stream => Handlers.CreateSIOMFileHandler().ReadCheckinFile(file, stream)),
            Rows = (layout, dataSet) => new IOMRowCreator(layout).CreateRowsSurrogated(dataSet, false),
        };

        private static readonly EngineeredKind TagParameters = TagParameterKind((creator, dataSet) => creator.CreateRowsSurrogated(dataSet, false));

        private static readonly EngineeredKind TagParametersWithRefTag = TagParameterKind((creator, dataSet) => creator.CreateRowsSurrogatedWithRefTag(dataSet));

        /// <summary>
        /// A control logic database's generic names: its Tag table into the layout's common table,
        /// as for tag parameters, and its Parameter table (one row per parameter of a tag) into the
        /// generic tag table, whose GNNL and OGNL rows the row creator makes cells of.
        /// </summary>
        private static readonly EngineeredKind GenericNames = new EngineeredKind
        {
            Layout = TagParameters.Layout,
            Read = TagParameters.Read,
            // No class module is known for a module here, so its columns name none.
            Rows = (layout, dataSet) => new GenericNameRowCreator(layout).CreateRowSurrogated(dataSet, new Dictionary<ApplicationModuleId, IGenericNameRelatedModuleInfo>()),
            Moves = new Dictionary<string, string>(TagParameters.Moves)
            {
                { "Parameter", DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_GENERICTAG },
            },
        };

        private static readonly EngineeredKind AlarmAttributes = new EngineeredKind
        {
            Layout = () => new DataSetConfigurationHolderForAlarmAttribute(),
            Read = (local, file) => ReadStream(local, Handlers.CreateAlarmAttributeFileHandler().Read),
            Rows = (layout, dataSet) => new AlarmAttributeRowCreator((DataSetConfigurationHolderForAlarmAttribute)layout).CreateRowsSurrogated(dataSet, false),
            Moves = { { "AlarmAttribute", DataSetConfigurationHolderForAlarmAttribute.ENG_ALARM_ATTRIBUTE } },
        };

        private static readonly EngineeredKind TuningParameters = new EngineeredKind
        {
            Layout = () => new DataSetConfigurationHolderForTuningParameter(),
            Read = (local, file) => ReadStream(local, Handlers.CreateTuningParameterFileHandler().Read),
            Rows = (layout, dataSet) => new TuningParameterRowCreator(layout).CreateRowsSurrogated(dataSet, false),
            Moves = { { DataSetConfigurationHolderForTuningParameter.ENG_TP_CMN, DataSetConfigurationHolderForTuningParameter.ENG_TP_AND_TAGP } },
        };

        /// <summary>
        /// A control logic database's tag parameters: its Tag table into the layout's common table;
        /// the row creator also takes the module rule tables, which the database does not hold (empty).
        /// </summary>
        private static EngineeredKind TagParameterKind(Func<TagParameterRowCreator, DataSet, IDictionary<Rpr, IList<IRowSurrogated>>> rows)
        {
            return new EngineeredKind
            {
                Layout = () => new DataSetConfigurationHolderForTagParameter(),
                Read = (local, file) => Handlers.CreateTagParameterFileHandler().Read(local),
                Rows = (layout, dataSet) =>
                {
                    dataSet.Merge(EngineeredUtilities.CreateDataSet(new DataSetConfigurationHolderForModuleRule()));
                    return rows(new TagParameterRowCreator(layout), dataSet);
                },
                Moves = { { "Tag", DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01 } },
            };
        }

        private const string PidGroupColumn = "PID_GROUP";
        private const string RSProjectColumn = "RS_PROJECT";
        private const string StationColumn = "SCS";

        // ---- IO ----

        public ServiceResult IsLatestByIOToken(ProjectId projectId, IIOToken ioDataToken, out bool value)
        {
            return IsLatest(projectId, ioDataToken == null ? null : ioDataToken.GetTokenList(), out value);
        }

        public ServiceResult GetLatestIOStockerByToken(ProjectId projectId, IIOToken ioDataToken, out IIOStocker value)
        {
            return Latest(projectId, ProcessIO, TokenFiles(ioDataToken?.GetTokenList()), StockerSource.Token, stocker => new IOStocker(stocker), out value);
        }

        public ServiceResult GetLatestIOStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IIOStocker value)
        {
            return Latest(projectId, ProcessIO, fileList, StockerSource.Urp, stocker => new IOStocker(stocker), out value);
        }

        public ServiceResult GetRprListRelatedSourceForIO(ProjectId projectId, SourceId sourceId, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, ProcessIO, RelatedTo(sourceId), out value);
        }

        public ServiceResult IsLatestByIOTokenForSIO(ProjectId projectId, AccessLibVersion accessLibVersion, IIOToken ioDataToken, out bool value)
        {
            return IsLatest(projectId, ioDataToken == null ? null : ioDataToken.GetTokenList(), out value);
        }

        public ServiceResult GetLatestIOStockerByTokenForSIO(ProjectId projectId, AccessLibVersion accessLibVersion, IIOToken ioDataToken, out IIOStocker value)
        {
            return Latest(projectId, SafetyIO, TokenFiles(ioDataToken?.GetTokenList()), StockerSource.Token, stocker => new IOStocker(stocker), out value);
        }

        public ServiceResult GetLatestIOStockerByRprForSIO(ProjectId projectId, AccessLibVersion accessLibVersion, IList<Rpr> fileList, out IIOStocker value)
        {
            return Latest(projectId, SafetyIO, fileList, StockerSource.Urp, stocker => new IOStocker(stocker), out value);
        }

        public ServiceResult GetRprListRelatedSourceForSIO(ProjectId projectId, AccessLibVersion accessLibVersion, SourceId sourceId, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyIO, RelatedTo(sourceId), out value);
        }

        public ServiceResult GetSafetyIOLists(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectName rsProject, StationName scs, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyIO, AssignedTo(rsProject, scs), out value);
        }

        // ---- Communication data ----

        public ServiceResult IsLatestByCommunicationDataToken(ProjectId projectId, ICommunicationDataToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult GetLatestCommunicationDataStockerByToken(ProjectId projectId, ICommunicationDataToken token, out ICommunicationDataStocker value)
        {
            return Latest(projectId, CommData, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new CommunicationDataStocker(stocker), out value);
        }

        public ServiceResult GetLatestCommunicationDataStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value)
        {
            return Latest(projectId, CommData, fileList, StockerSource.Urp, stocker => new CommunicationDataStocker(stocker), out value);
        }

        public ServiceResult GetRprListRelatedSourceForCommData(ProjectId projectId, SourceId sourceId, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, CommData, RelatedTo(sourceId), out value);
        }

        public ServiceResult IsLatestBySafetyCommunicationDataToken(ProjectId projectId, ICommunicationDataToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult GetLatestSafetyCommunicationDataStockerByToken(ProjectId projectId, ICommunicationDataToken token, out ICommunicationDataStocker value)
        {
            return Latest(projectId, SafetyCommData, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new CommunicationDataStocker(stocker), out value);
        }

        public ServiceResult GetLatestSafetyCommunicationDataStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value)
        {
            return Latest(projectId, SafetyCommData, fileList, StockerSource.Urp, stocker => new CommunicationDataStocker(stocker), out value);
        }

        public ServiceResult GetRprListRelatedSourceForSafetyCommData(ProjectId projectId, SourceId sourceId, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyCommData, RelatedTo(sourceId), out value);
        }

        public ServiceResult GetSafetyCommDataLists(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectName rsProject, StationName scs, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyCommData, AssignedTo(rsProject, scs), out value);
        }

        // ---- IO modules, tag parameters, generic names, alarm attributes, tuning parameters ----

        public ServiceResult IsLatestByIOMToken(ProjectId projectId, IIOMToken ioDataToken, out bool value)
        {
            return IsLatest(projectId, ioDataToken == null ? null : ioDataToken.GetTokenList(), out value);
        }

        public ServiceResult IsLatestByIOMTokenForSIOM(ProjectId projectId, AccessLibVersion accessLibVersion, IIOMToken ioDataToken, out bool value)
        {
            return IsLatest(projectId, ioDataToken == null ? null : ioDataToken.GetTokenList(), out value);
        }

        public ServiceResult IsLatestByTagParameterToken(ProjectId projectId, ITagParameterToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult IsLatestByGenericNameToken(ProjectId projectId, IGenericNameToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult IsLatestByAlarmAttributeToken(ProjectId projectId, IAlarmAttributeToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult IsLatestByTuningParameterToken(ProjectId projectId, ITuningParameterToken token, out bool value)
        {
            return IsLatest(projectId, token == null ? null : token.GetTokenList(), out value);
        }

        public ServiceResult GetLatestIOMStockerByToken(ProjectId projectId, IIOMToken ioDataToken, out IIOMStocker value)
        {
            return Latest(projectId, IOModule, TokenFiles(ioDataToken?.GetTokenList()), StockerSource.Token, stocker => new IOMStocker(stocker), out value);
        }

        public ServiceResult GetLatestIOMStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IIOMStocker value)
        {
            return Latest(projectId, IOModule, fileList, StockerSource.Urp, stocker => new IOMStocker(stocker), out value);
        }

        public ServiceResult GetLatestIOMStockerByTokenForSIOM(ProjectId projectId, AccessLibVersion accessLibVersion, IIOMToken ioDataToken, out IIOMStocker value)
        {
            return Latest(projectId, SafetyIOModule, TokenFiles(ioDataToken?.GetTokenList()), StockerSource.Token, stocker => new IOMStocker(stocker), out value);
        }

        public ServiceResult GetLatestIOMStockerByRprForSIOM(ProjectId projectId, AccessLibVersion accessLibVersion, IList<Rpr> fileList, out IIOMStocker value)
        {
            return Latest(projectId, SafetyIOModule, fileList, StockerSource.Urp, stocker => new IOMStocker(stocker), out value);
        }

        public ServiceResult GetLatestTagParameterStockerByToken(ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value)
        {
            return Latest(projectId, TagParameters, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestTagParameterStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value)
        {
            return Latest(projectId, TagParameters, fileList, StockerSource.Urp, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestTagParameterStockerByTokenWithRefTag(ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value)
        {
            return Latest(projectId, TagParametersWithRefTag, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestTagParameterStockerByRprWithRefTag(ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value)
        {
            return Latest(projectId, TagParametersWithRefTag, fileList, StockerSource.Urp, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestGenericNameStockerByToken(ProjectId projectId, IGenericNameToken token, out IGenericNameStocker value)
        {
            return Latest(projectId, GenericNames, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestGenericNameStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IGenericNameStocker value)
        {
            return Latest(projectId, GenericNames, fileList, StockerSource.Urp, stocker => new TagParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestAlarmAttributeStockerByToken(ProjectId projectId, IAlarmAttributeToken token, out IAlarmAttributeStocker value)
        {
            return Latest(projectId, AlarmAttributes, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new AlarmAttributeStocker(stocker), out value);
        }

        public ServiceResult GetLatestAlarmAttributeStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IAlarmAttributeStocker value)
        {
            return Latest(projectId, AlarmAttributes, fileList, StockerSource.Urp, stocker => new AlarmAttributeStocker(stocker), out value);
        }

        public ServiceResult GetLatestTuningParameterStockerByToken(ProjectId projectId, ITuningParameterToken token, out ITuningParameterStocker value)
        {
            return Latest(projectId, TuningParameters, TokenFiles(token?.GetTokenList()), StockerSource.Token, stocker => new TuningParameterStocker(stocker), out value);
        }

        public ServiceResult GetLatestTuningParameterStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ITuningParameterStocker value)
        {
            return Latest(projectId, TuningParameters, fileList, StockerSource.Urp, stocker => new TuningParameterStocker(stocker), out value);
        }

        // ---- Rules and layouts ----

        /// <summary>
        /// The cells of every committed process IO signal whose IO tag is among the filter keys.
        /// </summary>
        public ServiceResult GetLatestRuleStocker(ProjectId projectId, IList<SignalFilterKeys> filterList, out IRuleStocker value)
        {
            value = null;
            ServiceResult refused = Refuse(projectId);
            if (refused != null)
            {
                return refused;
            }
            if (filterList == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "No filter list.");
            }
            IEngineeredDataStocker stocker;
            var files = Data.CommittedFiles(projectId.Id).Where(f => IsKind(f, ProcessIO)).Select(f => new Rpr(f)).ToList();
            var result = ReadStocker(projectId, ProcessIO, files, StockerSource.Urp, out stocker);
            if (stocker == null)
            {
                return result;
            }
            var rules = new Dictionary<SignalFilterKeys, Dictionary<string, IReadOnlyCell>>();
            foreach (var row in stocker.RowDic.Values.SelectMany(rows => rows))
            {
                ICellSurrogated tag;
                if (!row.CellDic.TryGetValue("IO_TAG", out tag) || !(tag.Value is string))
                {
                    continue;
                }
                var key = new SignalFilterKeys((string)tag.Value);
                if (filterList.Contains(key))
                {
                    rules[key] = row.CellDic.Values.ToDictionary(
                        c => c.ColumnName,
                        c => (IReadOnlyCell)new ReadOnlyCell(c.ColumnName, c.Value, c.Value == null || c.Value is DBNull ? typeof(string) : c.Value.GetType()));
                }
            }
            value = new RuleStocker(rules);
            return new ServiceResult();
        }

        /// <summary>
        /// Every layout this server uses, by name: null where the client's revision is the
        /// server's (it keeps its own), the server's layout where they differ.
        /// </summary>
        public ServiceResult GetDataSetConfigurations(AccessLibVersion accessLibVersion, IDictionary<string, DataSetConfigurationVersion> requestingDataSetConf, out IDictionary<string, IDataSetConfigurationHolder> consequentDataSetConf)
        {
            consequentDataSetConf = null;
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (requestingDataSetConf == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "No layout revisions.");
            }
            var layouts = new IDataSetConfigurationHolder[]
            {
                new DataSetConfigurationHolderForAlarmAttribute(), new DataSetConfigurationHolderForAlarmProfile(),
                new DataSetConfigurationHolderForCIO(), new DataSetConfigurationHolderForIOM(),
                new DataSetConfigurationHolderForModuleRule(), new DataSetConfigurationHolderForPIO(),
                new DataSetConfigurationHolderForTagParameter(), new DataSetConfigurationHolderForTuningParameter(),
                new DataSetConfigurationHolderForSIO(), new DataSetConfigurationHolderForSIOM(),
                new DataSetConfigurationHolderForSCIO(),
            };
            consequentDataSetConf = new Dictionary<string, IDataSetConfigurationHolder>();
            foreach (var layout in layouts)
            {
                DataSetConfigurationVersion requested;
                bool same = requestingDataSetConf.TryGetValue(layout.GetName(), out requested) && requested == layout.Version;
                consequentDataSetConf.Add(layout.GetName(), same ? null : layout);
            }
            return new ServiceResult();
        }

        // ---- Helpers ----

        private static ServiceResult Refuse(ProjectId projectId)
        {
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (projectId == null || !Data.HasProject(projectId.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, "No such project.");
            }
            return null;
        }

        /// <summary>The latest stocker of a kind for the files, wrapped as the operation gives it.</summary>
        private static ServiceResult Latest<T>(ProjectId projectId, EngineeredKind kind, IList<Rpr> files, StockerSource source, Func<IEngineeredDataStocker, T> wrap, out T value)
            where T : class
        {
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, kind, files, source, out stocker);
            value = stocker == null ? null : wrap(stocker);
            return result;
        }

        private static DataSet ReadStream(string local, Func<Stream, DataSet> read)
        {
            using (var stream = File.OpenRead(local))
            {
                return read(stream);
            }
        }

        /// <summary>Latest when every file of the token was last changed in the change set the token holds.</summary>
        private static ServiceResult IsLatest(ProjectId projectId, IList<IFileToken> tokens, out bool value)
        {
            value = false;
            ServiceResult refused = Refuse(projectId);
            if (refused != null)
            {
                return refused;
            }
            if (tokens == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "No token.");
            }
            value = tokens.All(t => Data.LastChangedRevision(projectId.Id, t.GetRpr().RelativePath) == t.GetChangeSetId());
            return new ServiceResult();
        }

        private static IList<Rpr> TokenFiles(IList<IFileToken> tokens)
        {
            return tokens == null ? null : tokens.Select(t => t.GetRpr()).ToList();
        }

        private static bool IsKind(string relativePath, EngineeredKind kind)
        {
            return string.Equals(Path.GetFileName(relativePath.Replace('\\', Path.DirectorySeparatorChar)), kind.FileName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the committed files of a kind into one stocker, each file under the revision that
        /// last changed it; a listed file the repository no longer has is left out.
        /// </summary>
        private static ServiceResult ReadStocker(ProjectId projectId, EngineeredKind kind, IList<Rpr> files, StockerSource source, out IEngineeredDataStocker stocker)
        {
            stocker = null;
            ServiceResult refused = Refuse(projectId);
            if (refused != null)
            {
                return refused;
            }
            if (files == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "No file list.");
            }
            var fileInfos = new Dictionary<Rpr, EngineeredFileInfo>();
            var rows = new Dictionary<Rpr, IList<IRowSurrogated>>();
            var read = new List<Rpr>();
            string scratch = Data.NewScratchFolder();
            try
            {
                foreach (var file in files)
                {
                    long revision = Data.LastChangedRevision(projectId.Id, file.RelativePath);
                    if (revision < 0)
                    {
                        continue;
                    }
                    DataSet dataSet = ReadFile(projectId, kind, file, revision, scratch);
                    var layout = kind.Layout();
                    foreach (var info in dataSet.Tables[layout.GetFileIndexTableName()].CreateFileInfoDictionary())
                    {
                        fileInfos[info.Key] = info.Value;
                    }
                    foreach (var fileRows in kind.Rows(layout, dataSet))
                    {
                        rows[fileRows.Key] = fileRows.Value;
                    }
                    read.Add(file);
                }
            }
            finally
            {
                Directory.Delete(scratch, true);
            }
            stocker = new EngineeredDataStocker(fileInfos, rows, read, source);
            return new ServiceResult();
        }

        /// <summary>
        /// A committed file's tables in the kind's layout, with its file index row (a new file id,
        /// its path, the revision) and every row stamped with the file id.
        /// </summary>
        private static DataSet ReadFile(ProjectId projectId, EngineeredKind kind, Rpr file, long revision, string scratch)
        {
            string local = Path.Combine(scratch, Guid.NewGuid().ToString("N") + ".sqlite");
            Data.ExportFile(projectId.Id, file.RelativePath, local);
            var layout = kind.Layout();
            DataSet dataSet = EngineeredUtilities.CreateDataSet(layout);
            // Mono's dispatcher can run an operation inside an ambient transaction, in which the
            // SQLite connection would enlist; the file is read outside it.
            DataSet read;
            using (new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
            {
                read = kind.Read(local, file);
            }
            var moved = new List<KeyValuePair<DataTable, string>>();
            foreach (var move in kind.Moves.Where(m => read.Tables.Contains(m.Key)))
            {
                DataTable table = read.Tables[move.Key];
                read.Tables.Remove(table);
                moved.Add(new KeyValuePair<DataTable, string>(table, move.Value));
            }
            dataSet.Merge(read, true, MissingSchemaAction.Ignore);

            string fileId = Guid.NewGuid().ToString().ToUpperInvariant();
            string fileIndex = layout.GetFileIndexTableName();
            DataRow index = dataSet.Tables[fileIndex].NewRow();
            index[EngineeredRDBInfo.Column.FileId.Name] = fileId;
            index[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = file.RelativePath;
            index[EngineeredRDBInfo.Column.ChangeSetId.Name] = revision;
            dataSet.Tables[fileIndex].Rows.Add(index);
            foreach (var move in moved)
            {
                MoveByColumnName(move.Key, dataSet.Tables[move.Value], fileId);
            }
            foreach (DataTable table in dataSet.Tables)
            {
                if (table.TableName == fileIndex || !table.Columns.Contains(EngineeredRDBInfo.Column.FileId.Name))
                {
                    continue;
                }
                foreach (DataRow row in table.Rows)
                {
                    row[EngineeredRDBInfo.Column.FileId.Name] = fileId;
                }
            }
            return dataSet;
        }

        /// <summary>
        /// A reader's own table into a layout table: each row's columns of the same name, stamped
        /// with the file id.
        /// </summary>
        private static void MoveByColumnName(DataTable source, DataTable target, string fileId)
        {
            var columns = source.Columns.Cast<DataColumn>().Where(c => target.Columns.Contains(c.ColumnName)).ToList();
            foreach (DataRow sourceRow in source.Rows)
            {
                DataRow row = target.NewRow();
                foreach (DataColumn column in columns)
                {
                    row[column.ColumnName] = sourceRow[column];
                }
                row[EngineeredRDBInfo.Column.FileId.Name] = fileId;
                target.Rows.Add(row);
            }
        }

        /// <summary>The committed files of a kind that hold a row matching the test.</summary>
        private static ServiceResult FilesWithRow(ProjectId projectId, EngineeredKind kind, Func<DataRow, bool> test, out IList<Rpr> value)
        {
            value = null;
            ServiceResult refused = Refuse(projectId);
            if (refused != null)
            {
                return refused;
            }
            if (test == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType, "No source or station.");
            }
            value = new List<Rpr>();
            string scratch = Data.NewScratchFolder();
            try
            {
                foreach (string path in Data.CommittedFiles(projectId.Id).Where(f => IsKind(f, kind)))
                {
                    var file = new Rpr(path);
                    DataSet dataSet = ReadFile(projectId, kind, file, Data.LastChangedRevision(projectId.Id, path), scratch);
                    if (dataSet.Tables.Cast<DataTable>().Any(t => t.Rows.Cast<DataRow>().Any(test)))
                    {
                        value.Add(file);
                    }
                }
            }
            finally
            {
                Directory.Delete(scratch, true);
            }
            return new ServiceResult();
        }

        /// <summary>A row of the source (its PID group).</summary>
        private static Func<DataRow, bool> RelatedTo(SourceId sourceId)
        {
            if (sourceId == null)
            {
                return null;
            }
            return row => row.Table.Columns.Contains(PidGroupColumn)
                && row[PidGroupColumn] is string
                && Guid.TryParse((string)row[PidGroupColumn], out Guid group)
                && group == sourceId.Id;
        }

        /// <summary>A row assigned to the station of the system project.</summary>
        private static Func<DataRow, bool> AssignedTo(SystemProjectName rsProject, StationName scs)
        {
            if (rsProject == null || scs == null)
            {
                return null;
            }
            return row => row.Table.Columns.Contains(RSProjectColumn) && row.Table.Columns.Contains(StationColumn)
                && Equals(row[RSProjectColumn], rsProject.Name)
                && Equals(row[StationColumn], scs.Name);
        }
    }
}
