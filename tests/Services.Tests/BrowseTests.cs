/*
 * Runs the browse accessor against prepared content. Each test fills a BrowseData with metadata
 * objects, opens a BrowseTestSession over it, and checks what the class, application, system,
 * common, modpack, document, relation and access-control browsers return. The helpers at the top
 * build class modules and application folders with new Guid ids, and link a folder to its parent
 * by id alone. Every query runs inside a using block, so the session is disposed when the test
 * ends. The two cache tests commit folders through the session and count server calls to show when
 * IsLatest asks the server again and when a notified commit of the session's own keeps the content
 * current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class BrowseTests
    {
        /// <summary>
        /// Used as the path of an access entry and as the prefix of the folders the cache tests
        /// commit.
        /// </summary>
        private static readonly string ClassModules = FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH;

        /// <summary>
        /// Name and DisplayName are the same, and no Parent is set. A module built here with no
        /// parent added later is listed among the module root's children, as PID_B is in the first
        /// test.
        /// </summary>
        private static ClassModuleMeta ClassModule(string name)
        {
            return new ClassModuleMeta { Id = new ClassModuleId(Guid.NewGuid()), Name = name, DisplayName = name };
        }

        /// <summary>
        /// Passing a null parent gives a root folder. Otherwise only the parent's id is recorded,
        /// through Parent.
        /// </summary>
        private static ApplicationFolderMeta Folder(string name, ApplicationFolderMeta parent)
        {
            return new ApplicationFolderMeta { Id = new NodeId(Guid.NewGuid()), Name = name, DisplayName = name, Parent = Parent(parent) };
        }

        /// <summary>
        /// Returns null for a null folder, so root folders get no parent meta at all rather than
        /// one with an empty id.
        /// </summary>
        private static ApplicationItemParentMeta Parent(ApplicationFolderMeta parent)
        {
            return parent == null ? null : new ApplicationItemParentMeta { Id = parent.Id };
        }

        /// <summary>
        /// Builds a class tree with a plain folder F1, a folder tied to group G1, two modules and a
        /// shortcut to PID_A placed in the group. It then checks listing, lookup by name and id,
        /// the tree, group queries and the searches.
        /// </summary>
        [Fact]
        public void ClassModulesFoldersAndGroupModulesAreListedAndFound()
        {
            var content = new BrowseData();
            // Compared with groupFolder below, this folder differs only in its name, in the fifth
            // argument (false here, true there) and in having no group parent meta.
            var folder = new ClassFolderMeta(new ClassNodeId(Guid.NewGuid()), "F1", "F1", null, false, false, null);
            var group = new GroupClassModuleMeta(new GroupClassModuleId(Guid.NewGuid()), "G1", default(ModuleCategory), DateTime.Now, "", "G1", null, false, DateTime.Now, "", "", new TargetSystemMeta(), new ModuleVersionMeta(), false, VersionUpgradeType.None);
            var groupFolder = new ClassFolderMeta(new ClassNodeId(Guid.NewGuid()), "G1", "G1", null, true, false, new GroupClassModuleParentMeta(group.Id));
            content.ClassFolders.AddRange(new[] { folder, groupFolder });
            content.GroupClassModules.Add(group);
            content.ClassModules.Add(ClassModule("PID_A"));
            content.ClassModules.Add(ClassModule("PID_B"));
            // Only PID_A is moved under F1. PID_B keeps no parent, so it is the one module at the
            // module root.
            content.ClassModules[0].Parent = new ClassItemParentMeta(folder.Id, ClassType.None);
            // The shortcut reuses the name PID_A. Its Source points at the real PID_A, its
            // GroupModuleParent at G1, and its Parent at G1's folder.
            var shortcut = ClassModule("PID_A");
            shortcut.IsShortcut = shortcut.IsGroupModuleChild = true;
            shortcut.Source = new SourceClassModuleMeta(content.ClassModules[0].Id);
            shortcut.GroupModuleParent = new GroupClassModuleParentMeta(group.Id);
            shortcut.Parent = new ClassItemParentMeta(groupFolder.Id, ClassType.None);
            content.ClassModules.Add(shortcut);
            // Only PID_B gets a PID function block, so a function-block search for PID must return
            // PID_B alone even though every module name contains PID.
            content.ClassFunctionBlocks.Add(new ClassFunctionBlock { Module = content.ClassModules[1].Id, Type = "PID" });
            using (var session = new BrowseTestSession(content))
            {
                var modules = session.Accessor.Class.GetClassModules();
                // The shortcut is listed as well, so the name PID_A appears twice rather than
                // being merged. Sorting by name makes the check independent of the order the
                // accessor returns.
                Assert.Equal(new[] { "PID_A", "PID_A", "PID_B" }, modules.Select(m => m.ModuleName.Name).OrderBy(n => n));

                var found = session.Accessor.Class.GetClassModule(new ClassModuleName("PID_B"));
                Assert.Equal(content.ClassModules[1].Id, found.Meta.Id);
                // An unknown name throws NotFoundException instead of returning null.
                Assert.Throws<NotFoundException>(() => session.Accessor.Class.GetClassModule(new ClassModuleName("NONE")));
                // Looking up by the shortcut's source id gives the real PID_A module.
                Assert.Equal("PID_A", session.Accessor.Class.GetClassModule(shortcut.Source.Id).Meta.Name);

                // The tree: the module root holds F1 and PID_B, F1 holds PID_A, the group G1 its shortcut.
                var root = session.Accessor.Class.GetModuleRootChildren();
                // Only F1 is a root folder. The group folder, also created without a plain parent,
                // is not listed here.
                Assert.Equal(folder.Id, root.Folders.Single().Meta.Id);
                Assert.True(root.Folders.Single().HasChildren);
                Assert.Equal("PID_B", root.Modules.Single().Meta.Name);
                // Asking F1 for its children gives PID_A, the module whose Parent was set to F1.
                Assert.Equal(content.ClassModules[0].Id, session.Accessor.Class.GetChildren(folder.Id).Modules.Single().Meta.Id);
                Assert.Equal("F1", session.Accessor.Class.GetClassFolders(new[] { folder.Id })[folder.Id].Meta.Name);
                // The name-keyed overloads of GetClassFolders and GetGroupClassModules are reached
                // through ClassBrowseService, hence the casts here and below. The result is keyed
                // by the name that was asked for.
                Assert.Equal(groupFolder.Id, ((ClassBrowseService)session.Accessor.Class).GetClassFolders(new[] { new ClassFolderName("G1") })[new ClassFolderName("G1")].Meta.Id);

                // The single entry describes the group's folder: its Meta.Id is groupFolder.Id,
                // not the group's own id.
                Assert.Equal(groupFolder.Id, session.Accessor.Class.GetAllGroupClassModules().Single().Meta.Id);
                Assert.Equal("G1", session.Accessor.Class.GetGroupClassModules(new[] { group.Id })[group.Id].GroupModuleMeta.Name);
                Assert.Equal(group.Id, ((ClassBrowseService)session.Accessor.Class).GetGroupClassModules(new[] { new GroupClassModuleName("G1") })[new GroupClassModuleName("G1")].GroupModuleMeta.Id);
                // Shortcut ids can be asked for by group id or, on the next line, by the id of the
                // module the shortcut points to. Both give the one shortcut.
                Assert.Equal(new[] { shortcut.Id }, session.Accessor.Class.GetClassModuleShortcutIds(new[] { group.Id })[group.Id]);
                Assert.Equal(new[] { shortcut.Id }, session.Accessor.Class.GetClassModuleShortcutIds(new[] { shortcut.Source.Id })[shortcut.Source.Id]);
                // The group has no subfolders. The key is still present, holding an empty
                // collection.
                Assert.Empty(session.Accessor.Class.GetClassFolderIds(new[] { group.Id })[group.Id]);

                Assert.Equal("PID_B", session.Accessor.Class.SearchByFunctionBlockType(new[] { "PID" }).Single().Meta.Name);
                // The three modules all contain PID in their names, but only two come back here.
                // The group search below is the one that returns the shortcut.
                Assert.Equal(2, session.Accessor.Class.SearchModuleByName("PID").Modules.Count());
                var inGroups = session.Accessor.Class.SearchGroupModuleByName("PID");
                Assert.Equal(shortcut.Id, inGroups.Modules.Single().Meta.Id);
                // The group name G1 does not contain PID, so no group module is returned, only the
                // shortcut inside one.
                Assert.Empty(inGroups.GroupModules);
            }
        }

        /// <summary>
        /// Builds AREA1 containing UNIT1, which contains module FIC100 and the root folder of group
        /// GRP1 with member LIC200. The test then checks module and folder lists, lookups,
        /// searches, group data, tree children and the tag search.
        /// </summary>
        [Fact]
        public void ApplicationTreeAndItsFoldersModulesAndGroupModulesAreFound()
        {
            var content = new BrowseData();
            var area = Folder("AREA1", null);
            var unit = Folder("UNIT1", area);
            // FIC100 lies two levels down, under UNIT1 in AREA1. It carries the tag and the
            // function block added below.
            var module = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC100", DisplayName = "FIC100", Parent = Parent(unit), Target = new TargetSystemMeta() };
            content.ApplicationFolders.AddRange(new[] { area, unit });
            content.ApplicationModules.Add(module);
            content.Tags.Add(new ModuleTag { Module = module.Id, Tag = "FIC100.PV" });
            content.ApplicationFunctionBlocks.Add(new ApplicationFunctionBlock { Module = module.Id, Type = "PID" });
            var group = new GroupApplicationModuleMeta(new GroupApplicationModuleId(Guid.NewGuid()), "GRP1", "GRP1", default(ModuleCategory), "", DateTime.Now, DateTime.Now, "user1", new TargetSystemMeta(), "", false, false, null);
            // The group's root folder is a normal folder under UNIT1, marked as a group root and
            // tied to the group through GroupModuleParent.
            var groupRoot = Folder("GRP1", unit);
            groupRoot.IsGroupModuleRootFolder = true;
            groupRoot.GroupModuleParent = new GroupApplicationModuleParentMeta(group.Id);
            // The member sits in the group root folder and shares its GroupModuleParent. That is
            // how it is found by group id on the later lines.
            var member = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "LIC200", Parent = Parent(groupRoot), Target = new TargetSystemMeta(), GroupModuleParent = groupRoot.GroupModuleParent };
            content.ApplicationFolders.Add(groupRoot);
            content.ApplicationModules.Add(member);
            content.GroupApplicationModules.Add(group);
            // Allocates the member to the group under group number "1", which
            // GetGroupModuleAllocation must return.
            content.GroupModuleAllocations.Add(new Browse.Module.ModuleAllocationInfo(group.Id, new[] { new Browse.Module.ModuleAllocationDetail(member.Id, "1", "FIRST") }));
            using (var session = new BrowseTestSession(content))
            {
                var application = session.Accessor.Application;
                // All modules come back in the order they were added, and the group member is
                // included.
                Assert.Equal(new[] { module.Id, member.Id }, application.GetAllModules());
                // Starting from AREA1, the search goes down through UNIT1 and the group root
                // folder, so both modules are found.
                Assert.Equal(new[] { module.Id, member.Id }, application.GetAllModules(area.Id));
                // The overload taking several folders returns a map keyed by folder id. The group
                // root folder holds only the member.
                Assert.Equal(new[] { member.Id }, application.GetAllModules(new[] { groupRoot.Id })[groupRoot.Id]);
                // Every folder below AREA1 is returned, nested ones included: UNIT1 and then the
                // group root beneath it.
                Assert.Equal(new[] { unit.Id, groupRoot.Id }, application.GetAllFolderNodes(area.Id).Select(f => f.Meta.Id));
                // A folder path is made of names joined with a backslash, starting at the root
                // folder.
                Assert.Equal(unit.Id, application.GetFolderNode("AREA1\\UNIT1").Meta.Id);
                Assert.Equal("UNIT1", application.GetFolderNode(unit.Id).Meta.Name);
                // Round trip: the node found by id supplies a ModuleName, and looking that name up
                // must lead back to the same module.
                Assert.Equal(module.Id, application.GetModuleNode(application.GetModuleNode(module.Id).ModuleName).Meta.Id);
                Assert.Throws<NotFoundException>(() => application.GetModuleNode(new ApplicationModuleId(Guid.NewGuid())));
                // "IC" occurs inside both FIC100 and LIC200, so the name search matches on part of
                // a name. No folder name contains it, so Folders is empty.
                var named = application.SearchByName("IC");
                Assert.Equal(new[] { "FIC100", "LIC200" }, named.Modules.Select(m => m.Meta.Name));
                Assert.Empty(named.Folders);
                Assert.Equal(module.Id, application.SearchByFunctionBlockType(new[] { "PID" }).Single().Meta.Id);
                // The group id maps to the member modules recorded with that group as their
                // GroupModuleParent.
                Assert.Equal(new[] { member.Id }, application.GetApplicationModuleIds(new[] { group.Id })[group.Id]);
                Assert.Equal("1", application.GetGroupModuleAllocation(new[] { group.Id })[group.Id].ModuleAllocationDetails.Single().GroupNumber);
                // The group node for a group id is its root folder, so Meta.Id is groupRoot.Id.
                Assert.Equal(groupRoot.Id, application.GetGroupApplicationModuleNodes(new[] { group.Id })[group.Id].Meta.Id);

                var root = session.Accessor.Application.GetRootChildren();
                Assert.Equal("AREA1", root.ApplicationFolderNodes.Single().Meta.Name);
                // HasChildren is true because UNIT1 hangs below AREA1.
                Assert.True(root.ApplicationFolderNodes.Single().HasChildren);

                var children = session.Accessor.Application.GetChildren(area.Id);
                Assert.Equal(unit.Id, children.ApplicationFolderNodes.Single().Meta.Id);
                // Among UNIT1's children, the group root folder is shown as a group module node
                // that carries the group's own meta.
                Assert.Equal(group.Id, session.Accessor.Application.GetChildren(unit.Id).GroupApplicationModuleNodes.Single().GroupModuleMeta.Id);

                Assert.Equal(module.Id, session.Accessor.Application.SearchByTagName("FIC100.PV").Modules.Single().Meta.Id);
                // A tag that no module has gives an empty module list, not an exception.
                Assert.Empty(session.Accessor.Application.SearchByTagName("FIC200.PV").Modules);
            }
        }

        /// <summary>
        /// Builds a VP project SP1 with stations FCS0101 and HIS0164, the IO, CI, comm-data and
        /// safety lists, content for each station, and an RS project with station SCS0101. It then
        /// walks the system browsers, runs the searches and asks the relation browser about module
        /// rules and safety profiles.
        /// </summary>
        [Fact]
        public void SystemProjectsTheirStationsAndIOLists()
        {
            var content = new BrowseData();
            var project = new SystemProjectInfoCache(new SystemProjectId(Guid.NewGuid()), new SystemProjectName("SP1"), "", "R6", default(ProjectAttributes), "", 0);
            content.SystemProjects.Add(project);
            foreach (var station in new[] { "FCS0101", "HIS0164" })
            {
                // The category follows from the station name's prefix: FCS0101 becomes FCS and
                // HIS0164 becomes HIS. This is what puts each one in the right station group
                // later.
                var category = station.StartsWith("FCS") ? VPProjectStationCategory.FCS : VPProjectStationCategory.HIS;
                content.Stations.Add(new ProjectStation { Project = project.Id, Station = new StationInfoCache(new StationName(station), category, "", "", "", "", StationSupportedEditors.ChronusENG) });
            }
            var ioList = new IOListInfoCache(new IOListId(Guid.NewGuid()), "IOL1");
            content.IOLists.Add(ioList);
            content.CILists.Add(new CIListInfoCache(new CIListId(Guid.NewGuid()), "CIL1", CIListType.Field));
            content.CommDataLists.Add(new CommDataListInfoCache(new CommDataListId(Guid.NewGuid()), "CDL1"));
            content.SafetyIOLists.Add(new SafetyIOListInfoCache(new SafetyIOListId(Guid.NewGuid()), "SIOL1"));
            content.SafetyCommDataLists.Add(new SafetyCommDataListInfoCache(new SafetyCommDataListId(Guid.NewGuid()), "SCDL1"));
            // Records "FIC100.PV" as an IO-list tag name that belongs to IOL1. A column search for
            // "FIC100" must find that place.
            content.ColumnValues.Add(new SystemColumnValue { Target = SearchByColumnValueTarget.IOListTagName, Value = "FIC100.PV",
                Place = new SystemNameSearchResult(SystemNameSearchResultType.IOList, ioList.Id, ioList.Name, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null) });

            // A VP project's own content and its FCS and HIS stations' content.
            SystemItem<T> At<T>(SystemProjectId id, string station, T item) => new SystemItem<T> { Project = id, Station = station == null ? null : new StationName(station), Item = item };
            content.VPProjectCommons.Add(At(project.Id, null, new VPProjectCommonInfoCache("COMMON")));
            content.VPProjectBatches.Add(At(project.Id, null, new VPProjectBatchInfoCache("BATCH")));
            content.FCSBindings.Add(At(project.Id, "FCS0101", new FCSSystemBindingInfoCache("BINDING")));
            content.FCSDrawingSheetProperties.Add(At(project.Id, "FCS0101", new FCSDrawingSheetPropertyInfoCache("SHEET")));
            content.FCSIOModules.Add(At(project.Id, "FCS0101", new FCSIOModuleCategoryCache("IOM")));
            content.FCSSwitches.Add(At(project.Id, "FCS0101", new FCSSwitchInfoCache("SW0001", SwitchType.Global)));
            content.FCSMessages.Add(At(project.Id, "FCS0101", new FCSMessageInfoCache(MessageType.Annunciator)));
            content.FCSDrawings.Add(At(project.Id, "FCS0101", new FCSDrawingInfoCache("DR0001", new ChangeSetId(1))));
            content.FCSCommIOs.Add(At(project.Id, "FCS0101", new FCSCommIOInfoCache("WW0001", CommIOType.WW)));
            content.FCSSequenceLibraries.Add(At(project.Id, "FCS0101", new SequenceLibraryInfoCache(new SequenceLibraryMeta(SequenceLibraryType.SfcSequence, "SFC1", DateTime.Now, "t1", ""), "")));
            // The library of type None stays in the content, but the FCS browser's
            // sequence-library list must show only SFC1.
            content.FCSSequenceLibraries.Add(At(project.Id, "FCS0101", new SequenceLibraryInfoCache(new SequenceLibraryMeta(SequenceLibraryType.None, "OTHER", DateTime.Now, "t2", ""), "")));
            content.HISTrends.Add(At(project.Id, "HIS0164", new HISTrendInfoCache("TG0101")));
            content.HISGraphics.Add(At(project.Id, "HIS0164", new HISGraphicInfoCache("GR0001", GraphicType.Graphic)));

            // An RS project, its SCS station's content and the safety IO parameter profiles.
            var rs = new RSSystemProjectInfoCache(new SystemProjectId(Guid.NewGuid()), new SystemProjectName("RS1"), "", "");
            content.RSProjects.Add(rs);
            content.RSStations.Add(At(rs.Id, null, new RSStationInfoCache(new StationName("SCS0101"), new StationName("SCS0101"), RSProjectStationCategory.SCS, "", "", "", "", StationSupportedEditors.ChronusENG, new StationName("SCS0101"), "", default(DataModel.SCSProject.Enums.ProjectAttributes), "", false)));
            content.SCSCommIOs.Add(At(rs.Id, "SCS0101", new SCSCommIOInfoCache("XW0001", CommIOType.XW)));
            content.SCSIOModules.Add(At(rs.Id, "SCS0101", new SCSIOModuleCategoryCache("IOM")));
            // Two iDefine configurations are stored for SCS0101, of the types Configuration and
            // FBInstance.
            content.SCSIDefineConfigurations.Add(At(rs.Id, "SCS0101", new SCSIDefineConfigurationCache(IDefineType.Configuration, "Generated")));
            content.SCSIDefineConfigurations.Add(At(rs.Id, "SCS0101", new SCSIDefineConfigurationCache(IDefineType.FBInstance, "")));
            content.SCSIDefineOutputConfigurations.Add(At(rs.Id, "SCS0101", new SCSIDefineOutputConfigurationCache("RS1", "R1")));
            // The signal list is stored under the Rpr of the IO list's folder path. Later the
            // relation browser must return it for a Urp built from the same path.
            var signals = new List<IOSignalId> { new IOSignalId(Guid.NewGuid()) };
            var ioListPath = FolderStructureDefinition.IOLIST_IO_FOLDER_PATH + "\\" + ioList.Name;
            content.ProcessIOSignalsRequiringRule.Add(new Rpr(ioListPath), signals);
            // A CommunicationDataId goes into a List<IOSignalId>, so it is assignable to
            // IOSignalId.
            var commSignals = new List<IOSignalId> { new Engineered.CommData.CommunicationDataId(Guid.NewGuid()) };
            var commDataPath = FolderStructureDefinition.IOLIST_COMMDATA_FOLDER_PATH + "\\CDL1";
            content.CommIOSignalsRequiringRule.Add(new Rpr(commDataPath), commSignals);
            content.SafetyIOParameterProfile = new SafetyIOParameterProfileCache("PROFILE1", new Rpr(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH + "\\PROFILE1"));
            // The stored profile carries modified token "2" and belongs to RS1, SCS0101 and list
            // SIOL1.
            var profile = new IOParameterProfileUpdateInfoCache(new IOParameterProfileId(Guid.NewGuid()), new IOParameterProfileModifiedToken("2"),
                rs.Name, new StationName("SCS0101"), "SIOL1", new Dictionary<Rpr, List<IOSignalId>> { { new Rpr(ioListPath), signals } });
            content.SafetyIOParameterProfileUpdates.Add(profile);
            using (var session = new BrowseTestSession(content))
            {
                // The type argument picks the project group: the VP browser here, the RS browser
                // further down.
                var group = session.Accessor.System.GetProjectGroup<IVPProjectGroupBrowser>();
                Assert.Equal("SP1", group.GetProjects().Single().Name.Name);

                var vp = group.GetProjectBrowser(project.Id);
                var stations = vp.GetStationGroup<IStationGroupCommonBrowser>().GetStations();
                // The common station group lists both stations, in the order they were added.
                Assert.Equal(new[] { "FCS0101", "HIS0164" }, stations.Select(s => s.Name.Name));
                // An unknown project id throws rather than giving back an empty browser.
                Assert.Throws<NotFoundException>(() => group.GetProjectBrowser(new SystemProjectId(Guid.NewGuid())));

                Assert.Equal("IOL1", session.Accessor.System.GetIOLists<IIOListInfo>().Single().Name);

                // The other lists, whether each is the server's latest, the profile and the searches.
                Assert.Equal("CIL1", session.Accessor.System.GetCILists().Single().Name);
                Assert.Equal("CDL1", session.Accessor.System.GetIOLists<ICommDataListInfo>().Single().Name);
                Assert.Equal("SIOL1", session.Accessor.System.GetIOLists<ISafetyIOListInfo>().Single().Name);
                Assert.Equal("SCDL1", session.Accessor.System.GetIOLists<ISafetyCommDataListInfo>().Single().Name);
                // Several list kinds can be checked at once by combining the flags. No commit is
                // made in this session, so all are reported latest.
                Assert.True(session.Accessor.System.IsLatest(LatestCheckTarget.IOList | LatestCheckTarget.CommDataList | LatestCheckTarget.SafetyIOList | LatestCheckTarget.SafetyCommDataList));
                Assert.Equal("PROFILE1", session.Accessor.System.GetIOParameterProfile<ISafetyIOParameterProfileInfo>().Name);
                // In the pattern, ? stands for one character and * for the rest. FCS0101 and
                // SCS0101 match, HIS0164 does not, and the filter keeps only station results.
                var found = session.Accessor.System.SearchByName("?CS01*").Results;
                Assert.Equal(new[] { "SP1 FCS0101", "RS1 SCS0101" }, found.Where(r => r.Type == SystemNameSearchResultType.Station).Select(r => r.SystemProjectName.Name + " " + r.StationName.Name));
                // Each target asked for gets its own entry. The switch target has no data, so its
                // Results are empty but present.
                var columns = session.Accessor.System.SearchByColumnValue(new[] { SearchByColumnValueTarget.IOListTagName, SearchByColumnValueTarget.CommonSwitchTagName }, "FIC100");
                Assert.Equal(ioList.Id, columns[SearchByColumnValueTarget.IOListTagName].Results.Single().IOListId);
                Assert.Empty(columns[SearchByColumnValueTarget.CommonSwitchTagName].Results);

                Assert.Equal("COMMON", vp.GetCommon().Name);
                Assert.Equal("BATCH", vp.GetBatch().Name);
                var fcsGroup = vp.GetStationGroup<IFCSGroupBrowser>();
                Assert.Equal("FCS0101", fcsGroup.GetStations().Single().Name.Name);
                var fcs = fcsGroup.GetStationBrowser(new StationName("FCS0101"));
                // The station's bindings list holds both the binding and the drawing sheet
                // property entry, in that order.
                Assert.Equal(new[] { "BINDING", "SHEET" }, fcs.GetBindings().Select(b => b.Name));
                Assert.Equal("IOM", fcs.GetIOModuleCategories().Single().Name);
                Assert.Equal("SW0001", fcs.GetSwitches().Single().Name);
                Assert.Equal(MessageType.Annunciator, fcs.GetMessages().Single().Type);
                Assert.Equal("DR0001", fcs.GetDrawings().Single().Name);
                Assert.Equal("WW0001", fcs.GetCommIOs().Single().Name);
                // Only SFC1 is returned. The library of type None added for the same station is
                // not listed.
                Assert.Equal("SFC1", fcs.GetSequenceLibraryInfo().All.Single().Name);
                var hisGroup = vp.GetStationGroup<IHISGroupBrowser>();
                Assert.Equal("HIS0164", hisGroup.GetStations().Single().Name.Name);
                var his = hisGroup.GetStationBrowser(new StationName("HIS0164"));
                Assert.Equal("TG0101", his.GetTrends().Single().Name);
                Assert.Equal("GR0001", his.GetGraphics().Single().Name);

                var rsGroup = session.Accessor.System.GetProjectGroup<IRSProjectGroupBrowser>();
                Assert.Equal("RS1", rsGroup.GetProjects().Single().Name.Name);
                // The RS project browser has its own IsLatest, which is true with no commits made.
                Assert.True(rsGroup.GetProjectBrowser(rs.Id).IsLatest());
                var scsGroup = rsGroup.GetProjectBrowser(rs.Id).GetStationGroup<ISCSGroupBrowser>();
                Assert.Equal("SCS0101", scsGroup.GetStations().Single().Name.Name);
                var scs = scsGroup.GetStationBrowser(new StationName("SCS0101"));
                Assert.Equal("XW0001", scs.GetCommIOs().Single().Name);
                Assert.Equal("IOM", scs.GetIOModuleCategories().Single().Name);
                // The output configuration's Version is the second value given to
                // SCSIDefineOutputConfigurationCache.
                Assert.Equal("R1", scs.GetIDefineConfiguration().OutputConfiguration.Version);

                // What the relations ask of the safety profiles and the module rules.
                Urp ioListUrp = session.Urps.CreateUrp(ioListPath);
                Assert.Equal(signals, session.Accessor.Relation.GetProcessIOSignalsRequiringModuleRuleExecution(new[] { ioListUrp })[ioListUrp]);
                // The IO list's Urp has no comm-IO signals stored, so its key maps to an empty
                // list.
                Assert.Empty(session.Accessor.Relation.GetCommIOSignalsRequiringModuleRuleExecution(new[] { ioListUrp })[ioListUrp]);
                Urp commDataUrp = session.Urps.CreateUrp(commDataPath);
                Assert.Equal(commSignals, session.Accessor.Relation.GetCommIOSignalsRequiringModuleRuleExecution(new[] { commDataUrp })[commDataUrp]);
                // The caller holds token "1" while the stored profile has "2". The test expects
                // that profile to be returned as updated.
                var tokens = new Dictionary<IOParameterProfileId, IOParameterProfileModifiedToken> { { profile.Id, new IOParameterProfileModifiedToken("1") } };
                Assert.Equal("SIOL1", session.Accessor.Relation.GetSafetyIOParameterProfileUpdateInfo(tokens).Single().IOListName);
                // Only RS1 with SCS0101 has a stored profile update, so SCS0102 gives false.
                Assert.True(session.Accessor.Relation.ExistObsoleteSafetyIOParameterProfile("RS1", "SCS0101"));
                Assert.False(session.Accessor.Relation.ExistObsoleteSafetyIOParameterProfile("RS1", "SCS0102"));
            }
        }

        /// <summary>
        /// Checks the common browser's alarm profile and sequence-library list, and the relation
        /// browser's assignments of a library to a station.
        /// </summary>
        [Fact]
        public void AlarmProfileAndSequenceLibrariesOfTheProject()
        {
            // AlarmProfileName is set on the content itself, not added to a list.
            var content = new BrowseData { AlarmProfileName = "PLANT_ALARMS" };
            var sfc = new SequenceLibraryNameTypePair(SequenceLibraryType.SfcSequence, "SFC1");
            content.CommonSequenceLibraries.Add(new SequenceLibraryMeta(sfc.Type, sfc.Name, DateTime.Now, "t1", ""));
            // This unit-procedure library must not appear when asking for SFC sequence libraries.
            content.CommonSequenceLibraries.Add(new SequenceLibraryMeta(SequenceLibraryType.UnitProcedure, "UP1", DateTime.Now, "t2", ""));
            var station = new SystemStationId(new SystemProjectId(Guid.NewGuid()), new StationName("FCS0101"));
            // Assigns library SFC1 to station FCS0101 of a new project. The relation query keyed
            // by the same name and type pair returns this station.
            content.SequenceLibraryAssignments.Add(new SequenceLibraryAssignmentCache(station, sfc, "t1"));
            using (var session = new BrowseTestSession(content))
            {
                var profile = session.Accessor.Common.GetAlarmProfile();
                Assert.Equal("PLANT_ALARMS", profile.AlarmProfileName);
                // The profile's related Urp equals the fixed alarm-profile Urp from the session's
                // Urp factory.
                Assert.Equal(session.Urps.AlarmProfile.AlarmProfile, profile.RelatedUrp);

                Assert.Equal("SFC1", session.Accessor.Common.GetSequenceLibraryInfo(SequenceLibraryType.SfcSequence).SequenceLibraryList.Single().Name);
                Assert.Equal(station, session.Accessor.Relation.GetSequenceLibraryAssignments(new[] { sfc })[sfc].Single().SystemStationId);
            }
        }

        /// <summary>
        /// Three modpacks, two open and one closed, with one assigned user. The test checks counts
        /// and lists by status and assignment, then checks how new ids are made.
        /// </summary>
        [Fact]
        public void ModpacksAreListedAndCountedByAssignmentAndNewIdsFollowTheHighestKnownOne()
        {
            var content = new BrowseData();
            // Only M41 gets this user, so it is the one modpack counted as assigned.
            var user1 = new DataModel.Modules.UserInfo { UserDetails = new[] { new UserDetail { Name = "user1" } } };
            var priority = new ModPackCustomDataItem("P1");
            // Ids are zero-padded ten-digit strings, and the highest here is 41.
            content.Modpacks.Add(new ModPackModule { ID = "0000000041", Name = "M41", Status = ModpackStatus.Open, Priority = priority, AssignedUsers = new[] { user1 } });
            content.Modpacks.Add(new ModPackModule { ID = "0000000007", Name = "M7", Status = ModpackStatus.Open, Priority = priority });
            content.Modpacks.Add(new ModPackModule { ID = "0000000008", Name = "M8", Status = ModpackStatus.Closed, Priority = priority });
            using (var session = new BrowseTestSession(content))
            {
                // Unknown with All returns counts for every status present. Open has 2 in total
                // and 1 assigned, Closed has 1.
                var counts = session.Accessor.Modpack.GetModpackCount(ModpackStatus.Unknown, FilteredByAssignment.All);
                Assert.Equal(2, counts[ModpackStatus.Open].TotalCount);
                Assert.Equal(1, counts[ModpackStatus.Open].AssignedCount);
                Assert.Equal(1, counts[ModpackStatus.Closed].TotalCount);
                // With the Assigned filter, only statuses that have an assigned modpack keep a
                // key. Closed has none, so only Open remains.
                Assert.Equal(new[] { ModpackStatus.Open }, session.Accessor.Modpack.GetModpackCount(ModpackStatus.Unknown, FilteredByAssignment.Assigned).Keys);

                var open = session.Accessor.Modpack.GetModpacks(ModpackStatus.Open, FilteredByAssignment.All)[ModpackStatus.Open];
                Assert.Equal(new[] { "M41", "M7" }, open.Modpacks.Select(m => m.Name).OrderBy(n => n));
                Assert.Equal(1, open.Count.AssignedCount);
                // With Assigned, only M41 is listed under Open.
                Assert.Equal("M41", session.Accessor.Modpack.GetModpacks(ModpackStatus.Unknown, FilteredByAssignment.Assigned)[ModpackStatus.Open].Modpacks.Single().Name);

                // A new id is one above the highest known id, 41 + 1 = 42. The next call gives 43,
                // so each call moves the count on.
                Assert.Equal(42UL, session.Accessor.Modpack.GenerateModpackId().Id);
                Assert.Equal(43UL, session.Accessor.Modpack.GenerateModpackId().Id);
            }
        }

        /// <summary>
        /// Checks the template and FDS document lists and the Urp set attached to a template.
        /// </summary>
        [Fact]
        public void FDSAndTemplateDocumentsWithTheirUrps()
        {
            var content = new BrowseData();
            var template = new TemplateDocumentInfoCache(new TemplateDocumentId(Guid.NewGuid()), "T1.dotx");
            content.Templates.Add(template);
            content.FDSDocuments.Add(new FDSDocumentInfoCache { Id = new FDSDocumentId(Guid.NewGuid()), Name = "FDS1" });
            using (var session = new BrowseTestSession(content))
            {
                var templates = session.Accessor.Document.GetTemplateDocumentInfos();
                Assert.Equal(template.Id, templates.Single().Id);
                // The template's Urp set has the same Root as a set freshly made for that template
                // id by the session's Urp factory.
                Assert.Equal(session.Urps.Document.CreateTemplateUrpSet(template.Id).Root, templates.Single().RelatedUrpSet.Root);

                Assert.Equal("FDS1", session.Accessor.Document.GetFDSDocumentInfos().Single().Name);
                // Deviation reports are not supported by this browser and throw
                // NotSupportedException.
                Assert.Throws<NotSupportedException>(() => session.Accessor.Document.GetDeviationReports());
            }
        }

        /// <summary>
        /// Builds class module PID with application module FIC100 made from it and FIC200 linked
        /// only by shortcut. It adds tags, a binding to drawing DR0001, an instantiation entry,
        /// alarm-profile entries and a referring tag, then runs the where-used and related queries.
        /// </summary>
        [Fact]
        public void WhereUsedGivesTheApplicationModulesMadeFromAClassModule()
        {
            var content = new BrowseData();
            var pid = ClassModule("PID");
            var group = new GroupClassModuleId(Guid.NewGuid());
            // PID belongs to a group class module, which GetLinkingGroupModules below maps to
            // groupModule.
            pid.GroupModuleParent = new GroupClassModuleParentMeta(group);
            content.ClassModules.Add(pid);
            var groupModule = new GroupApplicationModuleId(Guid.NewGuid());
            // FIC100 takes PID as its Source, sits in logical group LG1 and is a child of group
            // module groupModule.
            var made = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC100", Source = new ApplicationModuleSourceMeta { Id = pid.Id },
                GroupName = new LogicalGroupName("LG1"), IsGroupModuleChild = true, GroupModuleParent = new GroupApplicationModuleParentMeta(groupModule) };
            // FIC200 refers to PID only through SourceShortcut, so it shows up only in the
            // shortcut query.
            var other = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC200", SourceShortcut = new ApplicationModuleSourceShortcutMeta(pid.Id) };
            content.ApplicationModules.AddRange(new[] { made, other });
            content.Tags.Add(new ModuleTag { Module = made.Id, Tag = "FIC100.PV" });
            content.Tags.Add(new ModuleTag { Module = made.Id, Tag = "FIC100.MV" });
            var project = new SystemProjectId(Guid.NewGuid());
            var station = new StationName("FCS0101");
            var drawing = new DrawingModule(new DrawingModuleId(Guid.NewGuid()), new DrawingModuleName("DR0001"));
            content.Bindings.Add(new ModuleBinding { Module = made.Id, Binding = new BindingInfoCache(project, station, drawing) });
            // The entry records PID tag FIC100, built from class module PID, with IO tag AI001 in
            // logical group LG1. The rule and instantiation queries read it.
            content.Instantiations.Add(new InstantiationEntry("FIC100", new ClassModuleName("PID"), new ApplicationModuleName("", "FIC100"), new IOTagName("AI"), new IOTagName("AI001"),
                new LogicalGroupName("LG1"), new Dictionary<IOColumnType, string>(), new Dictionary<int, string>(), pid.Id, null, group, null));
            var alarms = new AlarmProfileInfoCache(new AlarmProfileId(Guid.NewGuid()), new AlarmProfileRevision(3));
            // Only FIC100 is registered with this alarm profile, and the messages entry below
            // registers one annunciator for FCS0101.
            alarms.ModuleCollection.Register(made.Id);
            content.AlarmProfileModules.Add(alarms);
            var messages = new AlarmProfileInfoForMessageCache(alarms.Id, alarms.Revision);
            messages.MessageCollection.Register(MessageType.Annunciator, project, station);
            content.AlarmProfileMessages.Add(messages);
            content.ReferringTags.Add(new ReferringTag { Project = project, Station = station, TagType = DataModel.ControlLogic.ReferenceTagTypeDefinitions.ReferenceTag_Dcs,
                Info = new ReferenceTagInfo(made.Id, new ApplicationModuleName("", "FIC100"), "FIC100.PV", null, new Dictionary<string, ITagProperty>()) });
            using (var session = new BrowseTestSession(content))
            {
                var relation = session.Accessor.Relation;
                Assert.Equal(new[] { "FIC100.PV" }, relation.GetReferringTagNames(project, station, DataModel.ControlLogic.ReferenceTagTypeDefinitions.ReferenceTag_Dcs));
                // Only modules whose Source is PID are listed; FIC200's shortcut link is not
                // counted here.
                Assert.Equal(new[] { made.Id }, relation.GetLinkingModules(pid.Id));
                // An unknown class module throws instead of returning an empty list.
                Assert.Throws<NotFoundException>(() => relation.GetLinkingModules(new ClassModuleId(Guid.NewGuid())));
                Assert.Equal(new[] { other.Id }, relation.GetLinkingModulesFromShortcut(pid.Id));
                Assert.Equal(new[] { made.Id }, relation.GetLinkingChildModulesForGroupModule(pid.Id));
                Assert.Equal(new[] { groupModule }, relation.GetLinkingGroupModules(group));

                var bindings = relation.GetBindingDrawingModule(new[] { made.Id, other.Id });
                Assert.Equal("DR0001", bindings[made.Id].DrawingModule.Name.Name);
                // Every id asked for gets a key. FIC200 has no binding, so its value is null.
                Assert.Null(bindings[other.Id]);
                Assert.Equal(new[] { made.Id }, relation.GetBoundModule(project, station, drawing.Name));
                // The overload without a drawing name, for a station with no bindings, gives an
                // empty result.
                Assert.Empty(relation.GetBoundModule(project, new StationName("FCS0102")));

                Assert.Equal(new[] { "LG1" }, relation.GetLogicalGroupList().Select(g => g.Name));
                Assert.Equal(new[] { made.Id }, relation.GetReferringModulesInRule(new LogicalGroupName("LG1"), new IOTagName("AI001")));
                Assert.Equal("FIC100", relation.GetInstantiationList(new LogicalGroupName("LG1")).Single().PIDTag);
                Assert.Empty(relation.GetInstantiationList(new LogicalGroupName("LG2")));
                // The tags of modules made from PID come back in the order they were added.
                Assert.Equal(new[] { "FIC100.PV", "FIC100.MV" }, relation.GetDefinedIOTagList(pid.Id).Select(t => t.Name));
                // FIC100 carries two tags, so its count is 2.
                Assert.Equal(2, relation.GetTotalTagsInModules(new[] { made.Id, other.Id })[made.Id]);

                Assert.Equal(new[] { made.Id }, relation.GetAllModulesReferringAlarmProfile()[alarms.Id].Single().Modules.ApplicationModules);
                Assert.Single(relation.GetAllMessagesReferringAlarmProfile()[alarms.Id].Single().Messages.Annunciators);

                var unknown = new ClassModuleId(Guid.NewGuid());
                // PID exists and the fresh id does not. The unknown one is reported through
                // GetNotExistModuleIds, while FIC100 gets revision info.
                var revisions = relation.GetModuleRevisionInfo(new ModuleRevisionInfoGetArgs(new[] { pid.Id, unknown }, new[] { made.Id }, new DrawingModuleId[0]));
                Assert.Equal(new[] { unknown }, revisions.GetNotExistModuleIds<ClassModuleId>());
                Assert.NotNull(revisions.GetModuleRevisionInfo<ApplicationModuleId>()[made.Id]);
            }
        }

        /// <summary>
        /// Gives user1 Read and Write on the class-modules folder and every right on one VP
        /// project's folder, then checks rights on Urps, projects, stations and a node.
        /// </summary>
        [Fact]
        public void AccessRightGrantedOnAFolderAndRefusedOutsideIt()
        {
            var content = new BrowseData();
            content.Rights.Add(new AccessEntry { Path = ClassModules, User = "user1", Rights = AccessRights.Read | AccessRights.Write });
            var project = new SystemProjectId(Guid.NewGuid());
            // The project id is turned into text and appended to the VP folder path, so the entry
            // covers exactly this project.
            content.Rights.Add(new AccessEntry { Path = FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH + "\\" + project, User = "user1", Rights = AccessRights.Read | AccessRights.Write | AccessRights.Add | AccessRights.Delete });
            using (var session = new BrowseTestSession(content))
            {
                Urp module = session.Urps.ClassModule.CreateClassModuleUrpSet(new ClassModuleId(Guid.NewGuid())).ClassModuleMeta;
                Urp profile = session.Urps.AlarmProfile.AlarmProfile;
                var rights = session.Accessor.AccessControl.GetAccessRights(new List<Urp> { module, profile });
                // A class module Urp falls under the class-modules folder, so it has Write but not
                // Delete.
                Assert.True(rights[module].HasWriteRight);
                Assert.False(rights[module].HasDeleteRight);
                // The alarm profile lies outside both entries, so even Read is refused.
                Assert.False(rights[profile].HasReadRight);

                var access = session.Accessor.AccessControl;
                Assert.True(access.CanDelete(project));
                // The project's rights carry over to its station FCS0101, with full control.
                Assert.True(access.GetAccessRight(project, new StationName("FCS0101")).HasFullControl);
                Assert.False(access.CanDelete(new SystemProjectId(Guid.NewGuid()), new StationName("FCS0101")));
                // A node with no access entry cannot be deleted.
                Assert.False(access.CanDelete(new NodeId(Guid.NewGuid())));
                var vp = access.GetProjectService<IVPSystemAccessControlService>();
                // The VP service gives the same answer for the class module: it may be modified
                // but not added to, and it has no full control.
                Assert.True(vp.CanModify(module));
                Assert.False(vp.CanAdd(module));
                Assert.False(vp.HasFullControl(module));
                Assert.False(vp.CanDelete(profile));
            }
        }

        /// <summary>
        /// Organize sorts a Urp into browse categories. A class module Urp counts as a change in
        /// the class display, while the alarm-profile Urp does not.
        /// </summary>
        [Fact]
        public void ChangedFileSetConfirmorTellsAChangeInWhatIsShown()
        {
            using (var session = new BrowseTestSession(new BrowseData()))
            {
                Urp module = session.Urps.ClassModule.CreateClassModuleUrpSet(new ClassModuleId(Guid.NewGuid())).ClassModuleMeta;
                Assert.True(ChangedFileSetConfirmor.IsChangeInDisplay(BrowseTestSession.Organize(module).Browse.Class));
                Assert.False(ChangedFileSetConfirmor.IsChangeInDisplay(BrowseTestSession.Organize(session.Urps.AlarmProfile.AlarmProfile).Browse.Class));
            }
        }

        /// <summary>
        /// Once a server check has found the class content stale, later checks say so without
        /// calling the server again.
        /// </summary>
        [Fact]
        public void Cache_StaleContentIsToldWithoutAskingTheServerAgain()
        {
            var content = new BrowseData();
            content.ClassModules.Add(ClassModule("PID"));
            using (var session = new BrowseTestSession(content))
            {
                // A commit before the first read gives the loaded content a known version to
                // compare against.
                session.CommitFolder(ClassModules + "\\a");
                session.Accessor.Class.GetClassModules();
                Assert.True(session.Accessor.Class.IsLatest());
                // One version call was made during the listing and the first IsLatest together.
                Assert.Equal(1, session.Calls["GetClassVersionByClassModuleTreeTypeList"]);

                // Another user's commit: the next check asks the server and finds the content stale.
                session.CommitFolder(ClassModules + "\\b");
                // The second check asks the server and the count reaches 2. The third check
                // answers stale from the cache, so the count stays at 2.
                Assert.False(session.Accessor.Class.IsLatest());
                Assert.False(session.Accessor.Class.IsLatest());
                Assert.Equal(2, session.Calls["GetClassVersionByClassModuleTreeTypeList"]);
            }
        }

        /// <summary>
        /// A commit the session announces through NotifyCommit keeps the content current. A commit
        /// that goes unannounced makes it stale, even if a notified commit follows it.
        /// </summary>
        [Fact]
        public void Cache_OwnCommitKeepsContentLatestButAMissedOneMakesItStale()
        {
            var content = new BrowseData();
            var pid = ClassModule("PID");
            content.ClassModules.Add(pid);
            using (var session = new BrowseTestSession(content))
            {
                Urp meta = session.Urps.ClassModule.CreateClassModuleUrpSet(pid.Id).ClassModuleMeta;
                session.CommitFolder(ClassModules + "\\a");
                session.Accessor.Class.GetClassModules();

                // The commit result and the class module Urp are passed to NotifyCommit together,
                // so this commit is treated as the session's own.
                session.NotifyCommit(session.CommitFolder(ClassModules + "\\b"), meta);
                Assert.True(session.Accessor.Class.IsLatest());

                // Commit c is never notified. Notifying d afterwards does not cover it, so
                // IsLatest turns false.
                session.CommitFolder(ClassModules + "\\c");
                session.NotifyCommit(session.CommitFolder(ClassModules + "\\d"), meta);
                Assert.False(session.Accessor.Class.IsLatest());
            }
        }
    }
}
