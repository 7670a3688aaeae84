// Stand-in for the engineering server (see EngineeringServer.cs): the Engineered service. It
// answers from the engineered files committed in the project's repository (ServerData.Engineered.cs),
// read with the library's own file readers, layouts and row creators; a file's change set is the
// revision that last changed it. Kinds of data it has no reader for here (tag parameters, generic
// names, alarm attributes, tuning parameters, IO modules) are refused as not supported, apart from
// their staleness checks, which only compare revisions.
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
        /// One kind of engineered SQLite file: its file name, its layout, how the library reads it
        /// and makes rows of it, and the columns that tie a row to a source and to a station.
        /// </summary>
        private sealed class EngineeredKind
        {
            public string FileName;
            public Func<IDataSetConfigurationHolder> Layout;
            public Func<ISQLiteFileReader> Reader;
            public Func<IDataSetConfigurationHolder, IRowCreatorSurrogated> RowCreator;
        }

        private static readonly EngineeredKind ProcessIO = new EngineeredKind
        {
            FileName = "IOList.sqlite",
            Layout = () => new DataSetConfigurationHolderForPIO(),
            Reader = () => new EngineeredFileHandlerFactory().CreateIOFileReader(),
            RowCreator = layout => new IORowCreator(layout),
        };

        private static readonly EngineeredKind SafetyIO = new EngineeredKind
        {
            FileName = "SafetyIOList.sqlite",
            Layout = () => new DataSetConfigurationHolderForSIO(),
            Reader = () => new EngineeredFileHandlerFactory().CreateSIOFileReader(),
            RowCreator = layout => new IORowCreator(layout),
        };

        private static readonly EngineeredKind CommData = new EngineeredKind
        {
            FileName = "CommDataList.sqlite",
            Layout = () => new DataSetConfigurationHolderForCIO(),
            Reader = () => new EngineeredFileHandlerFactory().CreateCommunicationDataFileReader(),
            RowCreator = layout => new CommunicationDataRowCreator((IDataSetConfigurationHolderForCIO)layout),
        };

        private static readonly EngineeredKind SafetyCommData = new EngineeredKind
        {
            FileName = "SafetyCommDataList.sqlite",
            Layout = () => new DataSetConfigurationHolderForSCIO(),
            Reader = () => new EngineeredFileHandlerFactory().CreateSafetyCommunicationDataFileReader(),
            RowCreator = layout => new Engineered.SCIO.SafetyCommunicationDataRowCreator((IDataSetConfigurationHolderForCIO)layout),
        };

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
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, ProcessIO, TokenFiles(ioDataToken == null ? null : ioDataToken.GetTokenList()), StockerSource.Token, out stocker);
            value = stocker == null ? null : new IOStocker(stocker);
            return result;
        }

        public ServiceResult GetLatestIOStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IIOStocker value)
        {
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, ProcessIO, fileList, StockerSource.Urp, out stocker);
            value = stocker == null ? null : new IOStocker(stocker);
            return result;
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
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, SafetyIO, TokenFiles(ioDataToken == null ? null : ioDataToken.GetTokenList()), StockerSource.Token, out stocker);
            value = stocker == null ? null : new IOStocker(stocker);
            return result;
        }

        public ServiceResult GetLatestIOStockerByRprForSIO(ProjectId projectId, AccessLibVersion accessLibVersion, IList<Rpr> fileList, out IIOStocker value)
        {
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, SafetyIO, fileList, StockerSource.Urp, out stocker);
            value = stocker == null ? null : new IOStocker(stocker);
            return result;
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
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, CommData, TokenFiles(token == null ? null : token.GetTokenList()), StockerSource.Token, out stocker);
            value = stocker == null ? null : new CommunicationDataStocker(stocker);
            return result;
        }

        public ServiceResult GetLatestCommunicationDataStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value)
        {
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, CommData, fileList, StockerSource.Urp, out stocker);
            value = stocker == null ? null : new CommunicationDataStocker(stocker);
            return result;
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
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, SafetyCommData, TokenFiles(token == null ? null : token.GetTokenList()), StockerSource.Token, out stocker);
            value = stocker == null ? null : new CommunicationDataStocker(stocker);
            return result;
        }

        public ServiceResult GetLatestSafetyCommunicationDataStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value)
        {
            value = null;
            IEngineeredDataStocker stocker;
            var result = ReadStocker(projectId, SafetyCommData, fileList, StockerSource.Urp, out stocker);
            value = stocker == null ? null : new CommunicationDataStocker(stocker);
            return result;
        }

        public ServiceResult GetRprListRelatedSourceForSafetyCommData(ProjectId projectId, SourceId sourceId, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyCommData, RelatedTo(sourceId), out value);
        }

        public ServiceResult GetSafetyCommDataLists(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectName rsProject, StationName scs, out IList<Rpr> value)
        {
            return FilesWithRow(projectId, SafetyCommData, AssignedTo(rsProject, scs), out value);
        }

        // ---- Staleness of the other kinds; their data is not read here ----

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
            value = null;
            return NotSupported("IO module");
        }

        public ServiceResult GetLatestIOMStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IIOMStocker value)
        {
            value = null;
            return NotSupported("IO module");
        }

        public ServiceResult GetLatestIOMStockerByTokenForSIOM(ProjectId projectId, AccessLibVersion accessLibVersion, IIOMToken ioDataToken, out IIOMStocker value)
        {
            value = null;
            return NotSupported("IO module");
        }

        public ServiceResult GetLatestIOMStockerByRprForSIOM(ProjectId projectId, AccessLibVersion accessLibVersion, IList<Rpr> fileList, out IIOMStocker value)
        {
            value = null;
            return NotSupported("IO module");
        }

        public ServiceResult GetLatestTagParameterStockerByToken(ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value)
        {
            value = null;
            return NotSupported("tag parameter");
        }

        public ServiceResult GetLatestTagParameterStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value)
        {
            value = null;
            return NotSupported("tag parameter");
        }

        public ServiceResult GetLatestTagParameterStockerByTokenWithRefTag(ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value)
        {
            value = null;
            return NotSupported("tag parameter");
        }

        public ServiceResult GetLatestTagParameterStockerByRprWithRefTag(ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value)
        {
            value = null;
            return NotSupported("tag parameter");
        }

        public ServiceResult GetLatestGenericNameStockerByToken(ProjectId projectId, IGenericNameToken token, out IGenericNameStocker value)
        {
            value = null;
            return NotSupported("generic name");
        }

        public ServiceResult GetLatestGenericNameStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IGenericNameStocker value)
        {
            value = null;
            return NotSupported("generic name");
        }

        public ServiceResult GetLatestAlarmAttributeStockerByToken(ProjectId projectId, IAlarmAttributeToken token, out IAlarmAttributeStocker value)
        {
            value = null;
            return NotSupported("alarm attribute");
        }

        public ServiceResult GetLatestAlarmAttributeStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out IAlarmAttributeStocker value)
        {
            value = null;
            return NotSupported("alarm attribute");
        }

        public ServiceResult GetLatestTuningParameterStockerByToken(ProjectId projectId, ITuningParameterToken token, out ITuningParameterStocker value)
        {
            value = null;
            return NotSupported("tuning parameter");
        }

        public ServiceResult GetLatestTuningParameterStockerByRpr(ProjectId projectId, IList<Rpr> fileList, out ITuningParameterStocker value)
        {
            value = null;
            return NotSupported("tuning parameter");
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

        private static ServiceResult NotSupported(string kind)
        {
            return ServiceResult.Error(ErrorCodeDetailServerServiceEngineeredService.EngineeredInvalidArgument_NotSupportedServiceType,
                "The stand-in server does not read {0} data.", kind);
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
                    foreach (var fileRows in kind.RowCreator(layout).CreateRowsSurrogated(dataSet))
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
            using (new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress))
            {
                dataSet.Merge(kind.Reader().Read(local), true, MissingSchemaAction.Ignore);
            }

            string fileId = Guid.NewGuid().ToString().ToUpperInvariant();
            string fileIndex = layout.GetFileIndexTableName();
            DataRow index = dataSet.Tables[fileIndex].NewRow();
            index[EngineeredRDBInfo.Column.FileId.Name] = fileId;
            index[EngineeredRDBInfo.Column.RepositoryRelativePath.Name] = file.RelativePath;
            index[EngineeredRDBInfo.Column.ChangeSetId.Name] = revision;
            dataSet.Tables[fileIndex].Rows.Add(index);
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
