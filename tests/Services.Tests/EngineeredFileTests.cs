using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    /// <summary>
    /// Engineered data in SQLite files of a working copy, through the file handler and container
    /// factories (J27-J29).
    /// </summary>
    public class EngineeredFileTests : IDisposable
    {
        private static readonly ProjectId Project = new ProjectId(Guid.NewGuid());
        private readonly string workingFolder = Path.Combine(Path.GetTempPath(), "EngineeredFileTests", Guid.NewGuid().ToString());
        private readonly IUrpHelper urpHelper;

        public EngineeredFileTests()
        {
            var definition = new ProjectDefinition(Project, "P1", "", false, null, null, DateTime.UtcNow, DateTime.UtcNow,
                new Uri("net.tcp://127.0.0.1:8000/Repositories/P1"));
            this.urpHelper = new UrpHelper(new ChronusPathHolder(definition, this.workingFolder));
        }

        public void Dispose()
        {
            if (Directory.Exists(this.workingFolder))
            {
                Directory.Delete(this.workingFolder, true);
            }
        }

        internal static string IOListPath(Guid id)
        {
            return @"Data\Design\System\IOList\IO\" + id.ToString().ToUpperInvariant() + @"\IOList.sqlite";
        }

        [Fact]
        public void J27_IOListReadEditedSavedAndReadBack()
        {
            var handlers = new EngineeredFileHandlerFactory();
            var containers = new EngineeredContainerFactory(this.urpHelper);
            Urp file = this.urpHelper.CreateUrp(IOListPath(Guid.NewGuid()));
            IIOFileHandler handler = handlers.CreateIOFileHandler();
            handler.Create(file);

            IIOContainer container = containers.CreateIOContainer();
            container.SetIOStocker(handler.Load(file));
            IIOCollection collection = container.GetIOConfiguratorViewCollection(new List<Urp> { file });
            Assert.Equal(0, collection.GetRowCount());
            IOSignalId id = collection.AddRow();
            collection[id].Urp = file;
            collection[id]["IO_TAG"].Value = "fic100";
            collection[id]["COMMENT"].Value = "Flow";
            Assert.Equal("FIC100", collection[id]["IO_TAG_IN_CAPITALS"].Value);
            handler.Save(file, container);

            IIOContainer reread = containers.CreateIOContainer();
            reread.SetIOStocker(handler.Load(file));
            IIOCollection rows = reread.GetIOConfiguratorViewCollection(new List<Urp> { file });
            Assert.Equal(new[] { id }, rows.GetIOSignalIdList());
            Assert.Equal("fic100", rows[id]["IO_TAG"].Value);
            Assert.Equal("Flow", rows[id]["COMMENT"].Value);

            rows[id]["COMMENT"].Value = "Flow control";
            handler.Save(file, reread);
            var third = containers.CreateIOContainer();
            third.SetIOStocker(handler.Load(file));
            Assert.Equal("Flow control", third.GetIOConfiguratorViewCollection()[id]["COMMENT"].Value);
        }
    }
}
