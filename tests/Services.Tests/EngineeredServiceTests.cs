/*
 * Tests the engineered service accessor against an in-process TestServer over net.tcp, with files
 * committed to the server's repository by the Subversion command-line tools. Each test writes
 * files in a temporary working copy through the same handlers and paths as EngineeredFileTests,
 * and commits them through Commit. It then asks the accessor for the latest stockers or the
 * related files, or whether a container's token is still latest. A further commit of a file makes
 * an earlier token stale, and the tests use this to turn IsLatest from true to false. Dispose
 * stops the server and then deletes the working folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// The engineered service against the server stand-in, through IEngineeredServiceAccessor built
    /// as ServiceAccessorManager builds it. The stand-in keeps its data folder in a static
    /// field, so the classes that start one share a collection and do not run side by side.
    /// </summary>
    public class EngineeredServiceTests : IDisposable
    {
        /// <summary>
        /// Each test instance owns its own server, and Dispose disposes it.
        /// </summary>
        private readonly TestServer server;
        private readonly Guid project = Guid.NewGuid();
        private readonly string workingFolder = Path.Combine(Path.GetTempPath(), "EngineeredServiceTests", Guid.NewGuid().ToString());
        private readonly IUrpHelper urpHelper;
        private readonly IEngineeredServiceAccessor accessor;
        private readonly EngineeredFileHandlerFactory handlers = new EngineeredFileHandlerFactory();

        public EngineeredServiceTests()
        {
            // Opening the in-process host leaves an ambient transaction on this thread under Mono,
            // in which every SQLite connection would enlist (and keep its file locked).
            this.server = new TestServer();
            // The server registers P1 under the same GUID that the definition below uses, so
            // Commit and the accessor refer to one repository.
            this.server.Data.AddProject("P1", this.project);
            var definition = new ProjectDefinition(new ProjectId(this.project), "P1", "", false, null, null, DateTime.UtcNow, DateTime.UtcNow,
                new Uri("net.tcp://" + TestServer.Host + ":" + this.server.Port + "/Repositories/P1"));
            this.urpHelper = new UrpHelper(new ChronusPathHolder(definition, this.workingFolder));

            // As ServiceAccessorManager builds it: a channel to net.tcp://host:port/Engineered, a
            // locator holding the commit event publisher, the shared layouts.
            var channel = ServiceChannelCreator.CreateTcpChannel<IEngineeredService>(
                TestServer.Host, (uint)this.server.Port, "Engineered", new AccountInfo("user1"), new ProductVersions());
            var locator = new FunctionLocator();
            locator.Register<ICommitEventPublisher>(new CommitEventPublisher());
            // The session configuration repeats the channel's host and port; the accessor also
            // gets the working folder and the helper, so Urps it returns resolve like the tests'
            // own.
            this.accessor = new EngineeredServiceAccessor(channel.Channel, new ServiceSessionConfiguration(TestServer.Host, (uint)this.server.Port),
                definition, this.workingFolder, this.urpHelper, DataSetConfigurationHolderCommonage.Commonage, locator);
        }

        public void Dispose()
        {
            this.server.Dispose();
            if (Directory.Exists(this.workingFolder))
            {
                Directory.Delete(this.workingFolder, true);
            }
        }

        /// <summary>Writes an IO list with one signal in the working copy and commits it.</summary>
        private Urp CommitIOList(string relativePath, IIOFileHandler handler, Action<IIORow> fill)
        {
            Urp file = this.urpHelper.CreateUrp(relativePath);
            handler.Create(file);
            // Chooses the safety container when the file name ends in SafetyIOList.sqlite, and the
            // plain IO container for any other path.
            IIOContainer container = relativePath.EndsWith("SafetyIOList.sqlite")
                ? new EngineeredContainerFactory(this.urpHelper).CreateSIOContainer()
                : new EngineeredContainerFactory(this.urpHelper).CreateIOContainer();
            container.SetIOStocker(handler.Load(file));
            IIOCollection rows = container.GetIOConfiguratorViewCollection(new List<Urp> { file });
            IOSignalId id = rows.AddRow();
            rows[id].Urp = file;
            // The caller's fill runs after the Urp is set, so the values it writes belong to this
            // file.
            fill(rows[id]);
            handler.Save(file, container);
            // The file is committed at once, so the returned Urp names a file already in the
            // repository.
            Commit(file);
            return file;
        }

        private void Commit(Urp file)
        {
            // The repository path becomes a file URI, and the relative path is appended with its
            // backslashes turned to slashes; for example, Data\Design\… becomes …/Data/Design/….
            string url = new Uri(this.server.Data.RepositoryPath(this.project)).AbsoluteUri + "/" + file.RelativePath.Replace('\\', '/');
            // A negative last-changed revision means the file is not yet in the repository.
            bool exists = this.server.Data.LastChangedRevision(this.project, file.RelativePath) >= 0;
            // A new file goes through svn import and an existing one through svnmucc put; the
            // tests rely on a repeated Commit of a file making IsLatest return false. Both paths
            // are quoted.
            var info = new System.Diagnostics.ProcessStartInfo(exists ? "svnmucc" : "svn", (exists ? "-m commit put" : "import -m commit") + " \"" + file.FullPath + "\" \"" + url + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            using (var svn = System.Diagnostics.Process.Start(info))
            {
                // Reading stderr to its end before WaitForExit keeps a full error pipe from
                // blocking the child process.
                string error = svn.StandardError.ReadToEnd();
                svn.WaitForExit();
                // A nonzero exit fails the test with svn's error text as the message.
                Assert.True(svn.ExitCode == 0, error);
            }
        }

        [Fact]
        public void StaleUntilTheLatestIsTaken()
        {
            IIOFileHandler handler = this.handlers.CreateIOFileHandler();
            Urp file = CommitIOList(EngineeredFileTests.IOListPath(Guid.NewGuid()), handler, row => row["IO_TAG"].Value = "FIC100");

            IIOContainer container = new EngineeredContainerFactory(this.urpHelper).CreateIOContainer();
            container.SetIOStocker(handler.Load(file));
            // A container loaded from the working-copy file does not count as latest, even though
            // the file was just committed.
            Assert.False(this.accessor.IsLatest(container.GetIOToken()));

            // The current token asks the server for the latest stocker, and loading that stocker
            // makes the token latest.
            container.SetIOStocker(this.accessor.GetLatestIOStocker(container.GetIOToken()));
            Assert.True(this.accessor.IsLatest(container.GetIOToken()));
            Assert.Equal("FIC100", container.GetIOConfiguratorViewCollection().GetIOSignalIdList()
                .Select(id => container.GetIOConfiguratorViewCollection()[id]["IO_TAG"].Value).Single());

            // A second commit of the same file makes the token taken before it stale.
            Commit(file);
            Assert.False(this.accessor.IsLatest(container.GetIOToken()));

            // An IO module file, read by the server with the library's IO module reader.
            Urp module = this.urpHelper.CreateUrp(EngineeredFileTests.IOModulePath(Guid.NewGuid()));
            IO_ModuleId moduleId = EngineeredFileTests.SaveIOModule(this.urpHelper, module, "Serial");
            Commit(module);
            IIOMContainer modules = new EngineeredContainerFactory(this.urpHelper).CreateIOMContainer();
            // The IO module stocker is fetched by file list rather than by token.
            modules.SetIOMStocker(this.accessor.GetLatestIOMStocker(new List<Urp> { module }));
            Assert.True(this.accessor.IsLatest(modules.GetIOMToken()));
            Assert.Equal("Serial", modules.GetIOMConfiguratorViewCollection()[moduleId]["COMMENT"].Value);
            Commit(module);
            Assert.False(this.accessor.IsLatest(modules.GetIOMToken()));
        }

        /// <summary>
        /// Writes a module's ControlLogic.db as the server reads it: its Tag table with a few of the
        /// layout's common columns, its Parameter table with the generic tag table's columns.
        /// </summary>
        private Urp WriteControlLogic(string tagName, params string[] genericNames)
        {
            string module = Guid.NewGuid().ToString().ToUpperInvariant();
            // Uses the same module folder layout as the tag parameter test in EngineeredFileTests.
            Urp file = this.urpHelper.CreateUrp(@"Data\Design\Application\Modules\" + module.Substring(0, 2) + @"\" + module + @"\ControlLogic\ControlLogic.db");
            // No handler creates this file, so its folders must be made first.
            Directory.CreateDirectory(Path.GetDirectoryName(file.FullPath));
            // Enlist=False keeps the connection out of the ambient transaction described in the
            // constructor. The using block closes the connection before the caller commits the
            // file.
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + file.FullPath + ";Enlist=False"))
            {
                connection.Open();
                Execute(connection, "CREATE TABLE Tag (FUNCTION_BLOCK_ID INTEGER, MODULE_ID TEXT, ETAG_4 TEXT, ETCM_4 TEXT);"
                    + "CREATE TABLE Parameter (FUNCTION_BLOCK_ID INTEGER, NAME TEXT, DATA_INDEX INTEGER, SUB_ID TEXT, PARAMETER_VALUE TEXT, IS_EDITABLE INTEGER,"
                    + " TYPE INTEGER, IS_RULE_ENABLE INTEGER, DISPLAY_NO INTEGER, ARRAY_ELEMENT_NUMBER INTEGER)");
                // Function block 12 ties the Tag row to each Parameter row below.
                Execute(connection, "INSERT INTO Tag VALUES (12, @p0, @p1, 'Flow')", module, tagName);
                // The ETAG parameter, at data index 0, repeats the tag name.
                Execute(connection, "INSERT INTO Parameter VALUES (12, 'ETAG', 0, '', @p0, 1, 0, 0, 0, 0)", tagName);
                for (int i = 0; i < genericNames.Length; i++)
                {
                    // @p0 appears twice and takes one value, so each generic name gets the same
                    // DATA_INDEX and DISPLAY_NO: "%%FLOW" gets 1 and "%%LOOP" gets 2.
                    Execute(connection, "INSERT INTO Parameter VALUES (12, 'GNNL', @p0, '', @p1, 1, 0, 0, @p0, 0)", i + 1, genericNames[i]);
                }
            }
            return file;
        }

        private static void Execute(System.Data.SQLite.SQLiteConnection connection, string sql, params object[] values)
        {
            using (var command = new System.Data.SQLite.SQLiteCommand(sql, connection))
            {
                // Values are bound by position as @p0, @p1 and so on, matching the names that the
                // SQL uses.
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void GenericNamesOfATagFromTheServer()
        {
            Urp file = WriteControlLogic("FIC100", "%%FLOW", "%%LOOP");
            Commit(file);
            // A second module with another tag is committed but not requested, so the stocker
            // should hold only FIC100's tag.
            Commit(WriteControlLogic("TIC200", "%%TEMP"));

            IGenericNameContainer container = new EngineeredContainerFactory(this.urpHelper).CreateGenericNameContainer();
            container.SetEngineeredDataStocker(this.accessor.GetLatestGenericNameStocker(new List<Urp> { file }));
            IGenericNameCollection names = container.GetGenericNameViewCollection();
            Engineered.TagParameter.TagId tag = names.GetTagIdList(GenericNameDefinitionType.Tag).Single();
            Assert.Equal("FIC100", names[tag].ApplicationTagName);
            // Ordering by data index puts "%%FLOW" before "%%LOOP", whatever order the rows come
            // back in.
            Assert.Equal(new object[] { "%%FLOW", "%%LOOP" }, names[tag].OrderBy(c => c.GenericNameColumn.DataIndex).Select(c => c.Value));
            Assert.True(this.accessor.IsLatest(container.GetToken()));

            Commit(file);
            Assert.False(this.accessor.IsLatest(container.GetToken()));
        }

        [Fact]
        public void FilesRelatedToASourceAndSafetyListsOfAStation()
        {
            var source = Guid.NewGuid();
            IIOFileHandler io = this.handlers.CreateIOFileHandler();
            // The first list's PID_GROUP holds the source GUID and the second list's holds another
            // GUID, so only the first list counts as related.
            Urp related = CommitIOList(EngineeredFileTests.IOListPath(Guid.NewGuid()), io, row => row["PID_GROUP"].Value = source.ToString());
            CommitIOList(EngineeredFileTests.IOListPath(Guid.NewGuid()), io, row => row["PID_GROUP"].Value = Guid.NewGuid().ToString());
            Assert.Equal(new[] { related }, this.accessor.GetURPListRelatedSourceForIO(new SourceId(source)));

            IIOFileHandler sio = this.handlers.CreateSIOFileHandler();
            // The SafetyIOList.sqlite name makes CommitIOList use the safety container.
            Urp station = CommitIOList(@"Data\Design\System\IOList\SafetyIO\" + Guid.NewGuid().ToString().ToUpperInvariant() + @"\SafetyIOList.sqlite", sio, row =>
            {
                row["RS_PROJECT"].Value = "RS1";
                row["SCS"].Value = "SCS0101";
            });
            Assert.Equal(new[] { station }, this.accessor.GetSafetyIOLists(new SystemProjectName("RS1"), new StationName("SCS0101")));
            // The same project with another station name yields no lists.
            Assert.Empty(this.accessor.GetSafetyIOLists(new SystemProjectName("RS1"), new StationName("SCS0102")));
        }
    }
}
