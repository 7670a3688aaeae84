/*
 * Checks the mastered service accessor against a TestServer loaded with the small fixed data set
 * from ProjectData. That data holds control logic dependencies between FIC100 and TIC200,
 * logical/physical relations of two IO points, a tag property, one operation station with a
 * graphic sheet and a trend, and the change set and recovery flags. Each test adds a fresh project
 * through Start and queries it. One test shows that keys too long to exist come back empty, and
 * another that an unknown project is refused with ProjectIsNotFound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class MasteredTests
    {
        /// <summary>
        /// These are shared by ProjectData and the queries, so each query names the same system
        /// project, station or module that the data was stored under.
        /// </summary>
        private static readonly SystemProjectId System1 = new SystemProjectId(new Guid("5A000000-0000-4000-8000-000000000001"));
        private static readonly StationName Fcs = new StationName("FCS0101");
        private static readonly ApplicationModuleId Module1 = new ApplicationModuleId(new Guid("5A000000-0000-4000-8000-0000000000A1"));
        /// <summary>
        /// 33 characters long, TAG followed by 30 digits. ProjectData stores a dependency from this
        /// tag, so an empty answer cannot come from missing data.
        /// </summary>
        private const string LongTag = "TAG456789012345678901234567890123";

        [Fact]
        public void ControlLogicDependencyAndLogicalPhysicalRelation()
        {
            using (var server = new TestServer())
            {
                IMasteredServiceAccessor accessor = Start(server);

                // TIC200 appears only in the dependency from FIC100.PV to TIC200.SV, so its answer
                // holds that one entry.
                IControlLogicDependency dependency = accessor.GetControlLogicDependency(new ControlLogicDependencyQuery(System1, Fcs, "TIC200"));
                IDependency only = Assert.Single(dependency.Dependency);
                Assert.Equal("FIC100.PV", only.Source.FullName());
                Assert.Equal("TIC200.SV", only.Destination.FullName());
                // FIC100.PV is in all three dependencies (to TIC200.SV, from FIC100.SV and from
                // the long tag), so FIC100 gets 3.
                Assert.Equal(3, accessor.GetControlLogicDependency(new ControlLogicDependencyQuery(System1, Fcs, "FIC100")).Dependency.Count);
                // Asked for FIC100 with data item PV, the expected answer names only SV.
                Assert.Equal(new[] { "SV" }, accessor.GetSTBlockDependency(new ControlLogicDependencyQuery(System1, Fcs, "FIC100", new DataItemName("PV"))).Select(n => n.Name));

                // FI100 is the IO tag of FIC-100 only, whose physical target sits in slot 2.
                ILogicalPhysicalRelationCollection relations = accessor.GetLogicalPhysicalRelation(new LogicalPhysicalRelationQuery("FI100", LogicalPhysicalRelationKeyType.IOTagName));
                ILogicalPhysicalRelation relation = Assert.Single(relations.Relations);
                Assert.Equal("FIC-100", relation.Logical.PIDTagName);
                Assert.Equal(2, relation.Physical.SlotNumber);
                // Both physical targets carry IOM name IOM1, so the key alone finds 2. Adding
                // station FCS0102 narrows the answer to the TIC-200 relation.
                Assert.Equal(2, accessor.GetLogicalPhysicalRelation(new LogicalPhysicalRelationQuery("IOM1", LogicalPhysicalRelationKeyType.IOMName)).Relations.Count);
                Assert.Equal("FCS0102", accessor.GetLogicalPhysicalRelation(new LogicalPhysicalRelationQuery(System1, new StationName("FCS0102"), "IOM1", LogicalPhysicalRelationKeyType.IOMName)).Relations.Single().Physical.StationName.Name);

                IAnalysisCandidate candidate = Assert.Single(accessor.GetAnalysisCandidate(new AnalysisCandidateQuery("TIC200", AnalysisCandidateKeyType.TagName)));
                // The path comes from the SystemStructurePath property that Item adds to each
                // control logic item.
                Assert.Equal(@"SP1\FCS0101", candidate.SystemStructurePath);
                // The property was stored under exactly this query key, so the lookup returns
                // BlockType TIC.
                Assert.Equal("TIC", accessor.GetProperty(new PropertyQuery(System1, Fcs, "TIC200", PropertyType.TagElement))[PropertyItem.BlockType]);
            }
        }

        [Fact]
        public void OperationStationsGraphicsAndTrends()
        {
            using (var server = new TestServer())
            {
                IMasteredServiceAccessor accessor = Start(server);

                // The data has a single station, HIS0164, under System1.
                IOperationStation station = Assert.Single(accessor.GetOperationStations(System1));
                Assert.Equal("HIS0164", station.Name.Name);
                IOperationStation content = accessor.GetGraphicSheetsAndTrendAcquisitions(station.Id);
                Assert.Equal("OVERVIEW", content.GraphicSheets.Single().Name.Name);
                // Id 100 is the Panel group, whose children are Gauge and Label in that order.
                Assert.Equal(new[] { "Gauge", "Label" }, accessor.GetChildObjects(new GraphicObjectId(100)).Select(o => o.Name.Name));
                // Gauge, id 101, has one relation, to FIC100.PV.
                Assert.Equal("FIC100", accessor.GetGraphicRelations(new GraphicObjectId(101)).Single().TagItem.TagName);
                Assert.Equal("TG0101", accessor.GetTrendDisplays(content.TrendAcquisitions.Single().Id).Single().Name.Name);

                // The tree of what refers to FIC100 of FCS0101: the gauge inside its panel, and the trend.
                ISystemProject tree = Assert.Single(accessor.GetRelationBetweenGraphicAndControlLogicWithTree(new GraphicRelationQuery(System1, Fcs, "FIC100")));
                IOperationStation treeStation = tree.Stations.Single();
                IGraphicObject panel = treeStation.GraphicSheets.Single().GraphicObjects.Single();
                Assert.Equal("Gauge", panel.ChildObjects.Single().Name.Name);
                Assert.Equal("TG0101", treeStation.TrendAcquisitions.Single().TrendDisplays.Single().Name.Name);
                // Every graphic relation in the data names station FCS0101, so asking for FCS0102
                // finds nothing.
                Assert.Empty(accessor.GetRelationBetweenGraphicAndControlLogicWithTree(new GraphicRelationQuery(System1, new StationName("FCS0102"), "FIC100")));
            }
        }

        [Fact]
        public void ChangeSetRecoveryCheckAndBindingStation()
        {
            using (var server = new TestServer())
            {
                IMasteredServiceAccessor accessor = Start(server);

                // Both values are the ones ProjectData set: change set 7 and recovery required.
                Assert.Equal(new ChangeSetId(7), accessor.GetMasteredChangeSetId());
                Assert.True(accessor.IsReferenceDataRecoveryRequired());
                // Module1 is set only on the FIC-100 logical target, whose physical target is on
                // FCS0101 of System1.
                IBindingStation binding = accessor.GetModuleBindingStation(Module1);
                Assert.Equal(System1, binding.SystemProjectId);
                Assert.Equal(Fcs, binding.StationName);
                // An unknown module still gets an answer, a BindingStation whose IsValid is false.
                Assert.False(((BindingStation)accessor.GetModuleBindingStation(new ApplicationModuleId(Guid.NewGuid()))).IsValid());
            }
        }

        [Fact]
        public void KeysTooLongToExistAreAnsweredEmptyWithoutTheServer()
        {
            using (var server = new TestServer())
            {
                IMasteredServiceAccessor accessor = Start(server);

                // The server holds a dependency of this 33-character tag; the accessor never asks for it.
                Assert.Empty(accessor.GetControlLogicDependency(new ControlLogicDependencyQuery(System1, Fcs, LongTag)).Dependency);
                Assert.Empty(accessor.GetAnalysisCandidate(new AnalysisCandidateQuery(LongTag, AnalysisCandidateKeyType.TagName)));
                // A multi-project id is at most two characters.
                Assert.Empty(accessor.GetAnalysisCandidate(new AnalysisCandidateQuery("TIC200@ABC", AnalysisCandidateKeyType.TagName)));
                // Each logical/physical key type has its own limit: a station name 8, a PID tag name 128.
                Assert.Empty(accessor.GetLogicalPhysicalRelation(new LogicalPhysicalRelationQuery("FCS0101XY", LogicalPhysicalRelationKeyType.StationName)).Relations);
                Assert.Single(accessor.GetLogicalPhysicalRelation(new LogicalPhysicalRelationQuery("FIC-100", LogicalPhysicalRelationKeyType.PIDTagName)).Relations);
            }
        }

        [Fact]
        public void AProjectTheServerDoesNotHaveIsRefused()
        {
            using (var server = new TestServer())
            {
                // This project id is never added to the server, so the first call fails.
                IMasteredServiceAccessor accessor = MasteredAccessors.Mastered(server, Guid.NewGuid());
                var e = Assert.Throws<ServiceException>(() => accessor.GetMasteredChangeSetId());
                Assert.Equal(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, e.ErrorCode);
            }
        }

        /// <summary>Adds a project with the mastered data below and gives its accessor.</summary>
        private static IMasteredServiceAccessor Start(TestServer server)
        {
            Guid id = Guid.NewGuid();
            // Each test gets its own project id, and the data is written before the accessor is
            // built.
            server.Data.AddProject("P1", id);
            server.Data.WriteMasteredData(id, ProjectData());
            return MasteredAccessors.Mastered(server, id);
        }

        private static MasteredData ProjectData()
        {
            var data = new MasteredData { ChangeSetId = new ChangeSetId(7), ReferenceDataRecoveryRequired = true };
            // Three items are built: PV and SV of FIC100, and SV of TIC200. The dependencies below
            // run FIC100.PV to TIC200.SV, FIC100.SV to FIC100.PV, and long tag PV to FIC100.PV.
            ControlLogicItem pv = Item("FIC100", "PV"), sv = Item("FIC100", "SV"), tic = Item("TIC200", "SV");
            data.Dependencies.Add(new Dependency(pv, tic));
            data.Dependencies.Add(new Dependency(sv, pv));
            data.Dependencies.Add(new Dependency(Item(LongTag, "PV"), pv));
            data.Properties.Add(new MasteredProperty(new PropertyQuery(System1, Fcs, "TIC200", PropertyType.TagElement), new Dictionary<PropertyItem, string> { { PropertyItem.BlockType, "TIC" } }));

            // Only FIC-100 has Module1. TIC-200's logical target has no module and sits on FCS0102
            // in slot 3.
            var logical = new LogicalEngineeringTarget("FIC-100", "%Z011101", "FI100", Module1, @"Plant\Area1");
            data.Relations.Add(new LogicalPhysicalRelation(logical, Physical(Fcs, 2)));
            data.Relations.Add(new LogicalPhysicalRelation(new LogicalEngineeringTarget("TIC-200", "%Z011102", "TI200", null, @"Plant\Area2"), Physical(new StationName("FCS0102"), 3)));

            // Every graphic relation built here points at the given tag's PV on System1 and
            // FCS0101.
            Func<string, IGraphicRelationItem> relation = tag => new GraphicRelationItem(new GraphicDefinition("Data"), tag + ".PV", 1, new TagItem(tag, "PV"), System1, Fcs, true, null);
            var gauge = new GraphicObject(new GraphicObjectName("Gauge"), new GraphicObjectId(101), "Bar", null, new List<IGraphicRelationItem> { relation("FIC100") }, new List<IGraphicObject>());
            var label = new GraphicObject(new GraphicObjectName("Label"), new GraphicObjectId(102), "Text", null, new List<IGraphicRelationItem> { relation("TIC200") }, new List<IGraphicObject>());
            // Panel, id 100, groups Gauge and Label and refers to no tag itself.
            var panel = new GraphicObject(new GraphicObjectName("Panel"), new GraphicObjectId(100), "Group", null, new List<IGraphicRelationItem>(), new List<IGraphicObject> { gauge, label });
            var sheet = new GraphicSheet(new GraphicSheetName("OVERVIEW"), new GraphicSheetId(10), new List<IGraphicObject> { panel });
            // The trend display refers to FIC100, which puts it into the relation tree for that
            // tag.
            var trend = new TrendDisplay(new TrendDisplayName("TR0001", 1), "Trend", null, new List<IGraphicRelationItem> { relation("FIC100") });
            var acquisition = new TrendAcquisition(new TrendAcquisitionName("TR0001"), new TrendAcquisitionId(5), new List<ITrendDisplay> { trend });
            var station = new OperationStation(new StationName("HIS0164"), new StationId(164), "operator", new List<IGraphicSheet> { sheet }, new List<ITrendAcquisition> { acquisition });
            data.SystemProjects.Add(new SystemProject(new SystemProjectName("SP1"), System1, new List<IOperationStation> { station }));
            return data;
        }

        private static ControlLogicItem Item(string tag, string dataItem)
        {
            // Every item lies in System1, system project SP1 and FCS0101, so only the tag and data
            // item differ.
            var item = new ControlLogicItem(System1, new SystemProjectName("SP1"), Fcs, tag, null, "PID", "PID", dataItem);
            item.AddProperty(new Dictionary<PropertyItem, string> { { PropertyItem.SystemStructurePath, @"SP1\FCS0101" } });
            return item;
        }

        private static PhysicalEngineeringTarget Physical(StationName station, int slot)
        {
            // Every physical target has IOM name IOM1; only the station and slot vary.
            return new PhysicalEngineeringTarget(System1, new SystemProjectName("SP1"), station, new TrainType(TrainType.TypeIOM), 1, "IOM1", 1, slot, 3);
        }
    }
}
