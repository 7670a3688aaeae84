/*
 * Tests the engineered-data file handlers and containers against files in a temporary working
 * copy, with no server running. Each test builds a container from EngineeredContainerFactory and
 * loads it through a handler from EngineeredFileHandlerFactory. It then edits rows through a view
 * collection, saves, and reads the file into a fresh container to check what reached disk.
 * IOListPath, IOModulePath and SaveIOModule are internal so that EngineeredServiceTests builds the
 * same file layout. The project id is static and shared, while each instance gets its own working
 * folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// Engineered data in SQLite files of a working copy, through the file handler and container
    /// factories.
    /// </summary>
    public class EngineeredFileTests : IDisposable
    {
        /// <summary>
        /// Static, so every instance of this class in the process shares one random project id; it
        /// is used only to build the path holder's definition.
        /// </summary>
        private static readonly ProjectId Project = new ProjectId(Guid.NewGuid());
        /// <summary>
        /// A new GUID per instance; xUnit creates one instance per test, so no two tests share a
        /// working folder or its files.
        /// </summary>
        private readonly string workingFolder = Path.Combine(Path.GetTempPath(), "EngineeredFileTests", Guid.NewGuid().ToString());
        private readonly IUrpHelper urpHelper;

        public EngineeredFileTests()
        {
            // The definition is passed only to ChronusPathHolder together with the working folder;
            // no test in this class starts a server.
            var definition = new ProjectDefinition(Project, "P1", "", false, null, null, DateTime.UtcNow, DateTime.UtcNow,
                new Uri("net.tcp://127.0.0.1:8000/Repositories/P1"));
            // Every Urp in these tests comes from this helper, which resolves relative paths such
            // as IOListPath's against workingFolder.
            this.urpHelper = new UrpHelper(new ChronusPathHolder(definition, this.workingFolder));
        }

        public void Dispose()
        {
            // The guard is needed because a test that writes no file can leave the folder absent,
            // and Directory.Delete throws on a missing folder; recursive true also removes the
            // nested SQLite files.
            if (Directory.Exists(this.workingFolder))
            {
                Directory.Delete(this.workingFolder, true);
            }
        }

        /// <summary>
        /// Builds a backslash-separated relative path whose folder is the GUID in upper case. For
        /// example, a Guid printing as 3f2a… lands under IO\3F2A…\IOList.sqlite.
        /// </summary>
        internal static string IOListPath(Guid id)
        {
            return @"Data\Design\System\IOList\IO\" + id.ToString().ToUpperInvariant() + @"\IOList.sqlite";
        }

        internal static string IOModulePath(Guid vpProject)
        {
            // Only the GUID after VP varies; the FCS0101 and Node1 segments are fixed, and the
            // main test expects FCS0101 as the module's FCS value.
            return @"Data\Design\System\VP\" + vpProject.ToString().ToUpperInvariant() + @"\Source\FCS0101\IOM\Node1\1.txt";
        }

        /// <summary>Saves an IO module file holding one serial module with the comment.</summary>
        internal static IO_ModuleId SaveIOModule(IUrpHelper urpHelper, Urp file, string comment)
        {
            // The container is built empty and no stocker is set, so the saved file holds only the
            // row added below.
            IIOMContainer container = new EngineeredContainerFactory(urpHelper).CreateIOMContainer();
            IIOMCollection modules = container.GetIOMConfiguratorViewCollection(new List<Urp> { file });
            IO_ModuleId id = modules.AddRow();
            // Assigning the Urp ties the row to this file; the main test shows that a row added
            // without one stays out of the file's id list.
            modules[id].Urp = file;
            modules[id]["IOM_TYPE"].Value = "ALR1X1";
            modules[id]["VP_PROJECT"].Value = "VP1";
            modules[id]["COMMENT"].Value = comment;
            new EngineeredFileHandlerFactory().CreateIOMFileHandler().Save(file, container);
            // The id is returned so that callers can find the same row after loading the file
            // again, locally or from the server.
            return id;
        }

        [Fact]
        public void IOListAndIOModuleReadEditedSavedAndReadBack()
        {
            var handlers = new EngineeredFileHandlerFactory();
            var containers = new EngineeredContainerFactory(this.urpHelper);
            Urp file = this.urpHelper.CreateUrp(IOListPath(Guid.NewGuid()));
            IIOFileHandler handler = handlers.CreateIOFileHandler();
            // Create writes the empty SQLite file that Load needs; the zero row count asserted
            // below shows it starts with no signals.
            handler.Create(file);

            IIOContainer container = containers.CreateIOContainer();
            container.SetIOStocker(handler.Load(file));
            // Passing the file list limits the view to rows of this file.
            IIOCollection collection = container.GetIOConfiguratorViewCollection(new List<Urp> { file });
            Assert.Equal(0, collection.GetRowCount());
            IOSignalId id = collection.AddRow();
            collection[id].Urp = file;
            collection[id]["IO_TAG"].Value = "fic100";
            collection[id]["COMMENT"].Value = "Flow";
            // The capitals column is filled as soon as IO_TAG is set, before any save: "fic100"
            // reads back as "FIC100".
            Assert.Equal("FIC100", collection[id]["IO_TAG_IN_CAPITALS"].Value);
            handler.Save(file, container);

            // A second container loaded from disk proves that the values come from the file and
            // not from the first container's memory.
            IIOContainer reread = containers.CreateIOContainer();
            reread.SetIOStocker(handler.Load(file));
            IIOCollection rows = reread.GetIOConfiguratorViewCollection(new List<Urp> { file });
            // Exactly one signal, carrying the id made by AddRow, so ids survive the round trip.
            Assert.Equal(new[] { id }, rows.GetIOSignalIdList());
            // IO_TAG keeps its lower case; only the capitals copy is upper-cased.
            Assert.Equal("fic100", rows[id]["IO_TAG"].Value);
            Assert.Equal("Flow", rows[id]["COMMENT"].Value);

            rows[id]["COMMENT"].Value = "Flow control";
            // Saving the reread container shows that a container loaded from a file, not only a
            // newly created one, writes back to it.
            handler.Save(file, reread);
            var third = containers.CreateIOContainer();
            third.SetIOStocker(handler.Load(file));
            // The parameterless view overload also finds the row, here in a third container loaded
            // after the second save.
            Assert.Equal("Flow control", third.GetIOConfiguratorViewCollection()[id]["COMMENT"].Value);

            Urp module = this.urpHelper.CreateUrp(IOModulePath(Guid.NewGuid()));
            // The module file gets no Create call before SaveIOModule, unlike the IO list above.
            IO_ModuleId moduleId = SaveIOModule(this.urpHelper, module, "Serial");
            IIOMContainer modules = containers.CreateIOMContainer();
            modules.SetIOMStocker(handlers.CreateIOMFileHandler().Load(module));
            IIOMRow read = modules.GetIOMConfiguratorViewCollection()[moduleId];
            // FCS is never set in SaveIOModule; the expected FCS0101 matches the fixed folder
            // segment in IOModulePath.
            Assert.Equal(new object[] { "ALR1X1", "Serial", "FCS0101" }, new[] { read["IOM_TYPE"].Value, read["COMMENT"].Value, read["FCS"].Value });

            // A module not yet placed in a file leaves the file's list as it was.
            IIOMCollection view = modules.GetIOMConfiguratorViewCollection();
            view.AddRow();
            // The new row has no Urp, so filtering the ids by the module file still yields
            // moduleId alone.
            Assert.Equal(new[] { moduleId }, view.GetIO_ModuleIdList(new List<Urp> { module }));
        }

        /// <summary>A row of the file with one cell per column and value pair.</summary>
        private static CommunicationDataRowSurrogated CommRow(string path, CommunicationDataType type, params string[] columnsAndValues)
        {
            // Every call makes a new random row id, and the Rpr wraps the raw relative path.
            var row = new CommunicationDataRowSurrogated(type, new CommunicationDataId(Guid.NewGuid()), new Rpr(path));
            // The arguments are read as column/value pairs: ("IO_TAG", "FIC100",
            // "CONNECTION_DEVICE_TYPE", "ANALYZER") gives two cells. An odd count indexes past the
            // end and throws IndexOutOfRangeException.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                row.CellDic[columnsAndValues[i]] = new CellSurrogated(columnsAndValues[i], columnsAndValues[i + 1]);
            }
            return row;
        }

        /// <summary>Creates the file, writes the rows into it through the container and reads it back.</summary>
        private IDictionary<CommunicationDataId, CommunicationDataRowSurrogated> WriteAndReadBack(ICommunicationDataFileHandler handler,
            ICommunicationDataContainer container, string path, params CommunicationDataRowSurrogated[] rows)
        {
            Urp file = this.urpHelper.CreateUrp(path);
            handler.Create(file);
            // Read of the freshly created file gives a stocker whose row list for this file's Rpr
            // is where the new rows go.
            ICommunicationDataStocker stocker = handler.Read(file);
            foreach (var row in rows)
            {
                stocker.GetEngineeredDataStocker().RowDic[new Rpr(file)].Add(row);
            }
            // Write takes the container and not the stocker, so the stocker must be set on the
            // container before Write.
            container.SetEngineeredDataStocker(stocker);
            handler.Write(file, container);
            // A second Read, independent of the stocker just written, gives what is on disk. Cast
            // throws if a row is of another type, and ToDictionary throws on a repeated id.
            return handler.Read(file).GetEngineeredDataStocker().RowDic[new Rpr(file)].Cast<CommunicationDataRowSurrogated>().ToDictionary(row => row.Id);
        }

        [Fact]
        public void CommunicationDataWithConnectionDeviceTypesSavedAndReadBack()
        {
            // Communication data lives in a CommData folder named by an upper-case GUID, the same
            // pattern as IOListPath.
            string path = @"Data\Design\System\IOList\CommData\" + Guid.NewGuid().ToString().ToUpperInvariant() + @"\CommDataList.sqlite";
            // A program keeps its connection device type in ENG_CIO_PROGRAM, a signal in REF_CIO_CMN.
            var program = CommRow(path, CommunicationDataType.ProgramDefinitions, "CONNECTION_DEVICE_TYPE", "PLC");
            // The signal row carries two cells, so both must survive the write.
            var signal = CommRow(path, CommunicationDataType.SignalDefinitions, "IO_TAG", "FIC100", "CONNECTION_DEVICE_TYPE", "ANALYZER");
            var read = WriteAndReadBack(new EngineeredFileHandlerFactory().CreateCommunicationDataFileHandler(),
                new EngineeredContainerFactory(this.urpHelper).CreateCommunicationDataContainerInstance(), path, program, signal);
            Assert.Equal("PLC", read[program.Id].CellDic["CONNECTION_DEVICE_TYPE"].Value);
            // Values are compared in the order of the column array: IO_TAG first, then
            // CONNECTION_DEVICE_TYPE.
            Assert.Equal(new object[] { "FIC100", "ANALYZER" }, new[] { "IO_TAG", "CONNECTION_DEVICE_TYPE" }.Select(c => read[signal.Id].CellDic[c].Value));
        }

        [Fact]
        public void SafetyCommunicationDataSavedAndReadBack()
        {
            // Uses a SafetyCommData folder and file name, with the safety handler and container in
            // place of the plain ones.
            string path = @"Data\Design\System\IOList\SafetyCommData\" + Guid.NewGuid().ToString().ToUpperInvariant() + @"\SafetyCommDataList.sqlite";
            // Program group is a column of programs, communications and signals alike.
            var communication = CommRow(path, CommunicationDataType.CommunicationDefinitions, "PROGRAM_GROUP", "G1");
            var read = WriteAndReadBack(new EngineeredFileHandlerFactory().CreateSafetyCommunicationDataFileHandler(),
                new EngineeredContainerFactory(this.urpHelper).CreateSafetyCommunicationDataContainerInstance(), path, communication);
            Assert.Equal("G1", read[communication.Id].CellDic["PROGRAM_GROUP"].Value);
        }

        [Fact]
        public void TuningParametersAndAlarmAttributesReadIntoTheirTables()
        {
            var handlers = new EngineeredFileHandlerFactory();
            // One tuning entry as XML elements; its TagID 7 becomes the FUNCTION_BLOCK_ID asserted
            // below.
            string tuning = "<TuningParameters><TuningParameter><TagID>7</TagID><DataItem>SH</DataItem><Usage>None</Usage>"
                + "<TagName>FIC100</TagName><Model>PID</Model><DataType>2</DataType><DataSize>4</DataSize><RangeType>R</RangeType>"
                + "<UsageEditable>true</UsageEditable><Value>100</Value><ValueEditable>false</ValueEditable></TuningParameter></TuningParameters>";
            // Read takes a stream rather than a Urp, and the result's tables are looked up by
            // name.
            var tp = handlers.CreateTuningParameterFileHandler().Read(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tuning))).Tables["ENG_TP_CMN"];
            // The expected value is a boxed int 7, so the TagID text is stored as an int, while
            // VALUE stays the string "100".
            Assert.Equal(7, tp.Rows[0]["FUNCTION_BLOCK_ID"]);
            Assert.Equal("100", tp.Rows[0]["VALUE"]);
            // The boolean texts are stored as short values: true gives 1 and false gives 0.
            Assert.Equal((short)1, tp.Rows[0]["USAGE_EDITABLE"]);
            Assert.Equal((short)0, tp.Rows[0]["VALUE_EDITABLE"]);

            // Alarm fields arrive as XML attributes rather than elements, and come back under the
            // TAG_NAME and ALARM_STATUS columns.
            string alarms = "<Alarms><Alarm TagID=\"7\" TagName=\"FIC100\" Model=\"PID\" AlarmStatus=\"HI\"/></Alarms>";
            var alarm = handlers.CreateAlarmAttributeFileHandler().Read(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(alarms))).Tables["AlarmAttribute"];
            Assert.Equal("FIC100", alarm.Rows[0]["TAG_NAME"]);
            Assert.Equal("HI", alarm.Rows[0]["ALARM_STATUS"]);

            // A file that is not a tuning parameter file is refused as invalid data.
            Assert.Throws<InvalidDataException>(() => handlers.CreateTuningParameterFileHandler().Read(new MemoryStream(new byte[] { 1, 2, 3 })));
        }

        [Fact]
        public void TagParameterTableIntoItsContainerEditedAndMarkedModified()
        {
            var layout = new DataSetConfigurationHolderForTagParameter();
            // Builds an empty data set from the tag parameter layout; Merge then adds the module
            // rule layout's tables to the same set.
            var dataSet = EngineeredUtilities.CreateDataSet(layout);
            dataSet.Merge(EngineeredUtilities.CreateDataSet(new DataSetConfigurationHolderForModuleRule()));
            string fileId = Guid.NewGuid().ToString();
            string module = Guid.NewGuid().ToString().ToUpperInvariant();
            // The module folder sits under a parent named by the GUID's first two upper-case
            // characters; for example, 3F2A… goes under Modules\3F\3F2A….
            string path = @"Data\Design\Application\Modules\" + module.Substring(0, 2) + @"\" + module + @"\ControlLogic\ControlLogic.db";
            // The FILEINDEX row links fileId to the path with change set 4, the value that the
            // token reports after the edit below.
            dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX].Rows.Add(fileId, path, 4L);
            var tag = dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01].NewRow();
            tag["FILE_ID"] = fileId;
            // Function block 12 is the key that joins this tag row to its generic name and TOKUCHU
            // rows added below.
            tag[DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID] = 12;
            tag[DataSetConfigurationHolderForTagParameter.TAGP_CLM_CHX_TAG_TYPE] = (int)DataModel.Modules.Enums.ChronusTagType.Device_Dcs;
            tag[DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4] = "FIC100";
            dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01].Rows.Add(tag);
            // A tag's generic names and TOKUCHU columns: one row each, told apart by index and column name.
            foreach (int index in new[] { 1, 2 })
            {
                dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_GENERICTAG].Rows.Add(fileId, 12, "GNNL", index);
                // TOKUCHU values are the strings "1" and "2" with type Int16; the next assert
                // shows that they come back as short 1 and 2 under the columns TK1 and TK2.
                dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_TOKUCHU].Rows.Add(fileId, 12, "TK" + index, index.ToString(), (int)DataModel.Modules.Enums.ParameterType.Int16, 3);
            }

            // The result is keyed by file and holds a list of rows per file; Single().Single()
            // requires exactly one file holding one tag.
            var rows = new Engineered.TagParameter.TagParameterRowCreator(layout).CreateRowsSurrogatedWithRefTag(dataSet);
            Assert.Equal(new object[] { (short)1, (short)2 }, new[] { "TK1", "TK2" }.Select(c => rows.Values.Single().Single().CellDic[c].Value));
            var container = new EngineeredContainerFactory(this.urpHelper).CreateTagParameterContainerInstance();
            // The stocker is built from the FILEINDEX file info, the rows, and the list of their
            // keys.
            container.SetEngineeredDataStocker(new Engineered.TagParameter.TagParameterStocker(new EngineeredDataStocker(
                dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX].CreateFileInfoDictionary(), rows, rows.Keys.ToList(), StockerSource.Urp)));

            var collection = container.GetTagParameterViewCollection();
            var id = collection.GetTagIdList().Single();
            Assert.Equal("FIC100", collection[id][DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4].Value);
            // Right after loading, no file counts as modified.
            Assert.Empty(container.GetModifiedFileList());
            // A write through the view marks the file modified, as the next three asserts check.
            collection[id][DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4].Value = "FIC101";
            // A newly fetched view returns FIC101, so the edit is kept in the container and not
            // only in the collection object.
            Assert.Equal("FIC101", container.GetTagParameterViewCollection()[id][DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4].Value);
            Assert.Equal(new[] { this.urpHelper.CreateUrp(path) }, container.GetModifiedFileList());
            // The token carries the change set 4 that was entered in FILEINDEX for this file.
            Assert.Equal(4L, container.GetToken().GetTokenList().Single().GetChangeSetId());

            // The file from another container with a second tag, passed over as a partial container:
            // the open view lists both tags.
            var second = dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01].NewRow();
            // Copying ItemArray gives the second tag the same FILE_ID and tag name FIC100; only
            // its function block id changes, to 13.
            second.ItemArray = tag.ItemArray;
            second[DataSetConfigurationHolderForTagParameter.TAGP_CLM_FUNCTION_BLOCK_ID] = 13;
            dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_ENG_FBP_CMN01].Rows.Add(second);
            // Rows are rebuilt from the whole data set, so this file's list now holds tags 12 and
            // 13.
            rows = new Engineered.TagParameter.TagParameterRowCreator(layout).CreateRowsSurrogatedWithRefTag(dataSet);
            var other = new EngineeredContainerFactory(this.urpHelper).CreateTagParameterContainerInstance();
            other.SetEngineeredDataStocker(new Engineered.TagParameter.TagParameterStocker(new EngineeredDataStocker(
                dataSet.Tables[DataSetConfigurationHolderForTagParameter.TABLE_NAME_FILEINDEX].CreateFileInfoDictionary(), rows, rows.Keys.ToList(), StockerSource.Urp)));
            container.SetPartialContainer(other.GetPartialContainer(new[] { this.urpHelper.CreateUrp(path) }));
            // The collection fetched before SetPartialContainer now lists two tags, so an existing
            // view reflects later changes to its container.
            Assert.Equal(2, collection.GetTagIdList().Count);
            // The other tag, 13, still reads FIC100; the FIC101 edit exists only in the first
            // container.
            Assert.Equal("FIC100", collection[collection.GetTagIdList().Single(t => !t.Equals(id))][DataSetConfigurationHolderForTagParameter.TAGP_CLM_ETAG_4].Value);
        }

        [Fact]
        public void IORowsRefuseDuplicateIdsUnknownColumnsAndWritesToTheirCapitalsCopy()
        {
            IIOContainer container = new EngineeredContainerFactory(this.urpHelper).CreateIOContainer();
            IIOCollection rows = container.GetIOConfiguratorViewCollection();
            // This row is never given a Urp.
            IOSignalId id = rows.AddRow();

            // Reusing an existing id throws DuplicateIdException.
            Assert.Throws<DuplicateIdException>(() => rows.AddRow(id));
            // An unknown column name throws the engineered KeyNotFoundException, not the
            // System.Collections.Generic one.
            Assert.Throws<Engineered.KeyNotFoundException>(() => rows[id]["NO_SUCH_COLUMN"]);
            // The capitals column cannot be written directly.
            Assert.Throws<NotSupportedException>(() => rows[id]["IO_TAG_IN_CAPITALS"].Value = "X");

            // A row with no file is changed without any check-out; its tag's capitals copy follows.
            rows[id]["IO_TAG"].Value = "ti200";
            Assert.Equal("TI200", rows[id]["IO_TAG_IN_CAPITALS"].Value);
        }
    }
}
