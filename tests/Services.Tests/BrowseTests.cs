using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class BrowseTests
    {
        private static readonly string ClassModules = FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH;

        private static ClassModuleMeta ClassModule(string name)
        {
            return new ClassModuleMeta { Id = new ClassModuleId(Guid.NewGuid()), Name = name, DisplayName = name };
        }

        private static ApplicationFolderMeta Folder(string name, ApplicationFolderMeta parent)
        {
            return new ApplicationFolderMeta { Id = new NodeId(Guid.NewGuid()), Name = name, DisplayName = name, Parent = Parent(parent) };
        }

        private static ApplicationItemParentMeta Parent(ApplicationFolderMeta parent)
        {
            return parent == null ? null : new ApplicationItemParentMeta { Id = parent.Id };
        }

        [Fact]
        public void J17_ClassModulesFoldersAndGroupModulesAreListedAndFound()
        {
            var content = new BrowseData();
            var folder = new ClassFolderMeta(new ClassNodeId(Guid.NewGuid()), "F1", "F1", null, false, false, null);
            var group = new GroupClassModuleMeta(new GroupClassModuleId(Guid.NewGuid()), "G1", default(ModuleCategory), DateTime.Now, "", "G1", null, false, DateTime.Now, "", "", new TargetSystemMeta(), new ModuleVersionMeta(), false, VersionUpgradeType.None);
            var groupFolder = new ClassFolderMeta(new ClassNodeId(Guid.NewGuid()), "G1", "G1", null, true, false, new GroupClassModuleParentMeta(group.Id));
            content.ClassFolders.AddRange(new[] { folder, groupFolder });
            content.GroupClassModules.Add(group);
            content.ClassModules.Add(ClassModule("PID_A"));
            content.ClassModules.Add(ClassModule("PID_B"));
            content.ClassModules[0].Parent = new ClassItemParentMeta(folder.Id, ClassType.None);
            var shortcut = ClassModule("PID_A");
            shortcut.IsShortcut = shortcut.IsGroupModuleChild = true;
            shortcut.Source = new SourceClassModuleMeta(content.ClassModules[0].Id);
            shortcut.GroupModuleParent = new GroupClassModuleParentMeta(group.Id);
            shortcut.Parent = new ClassItemParentMeta(groupFolder.Id, ClassType.None);
            content.ClassModules.Add(shortcut);
            content.ClassFunctionBlocks.Add(new ClassFunctionBlock { Module = content.ClassModules[1].Id, Type = "PID" });
            using (var session = new BrowseTestSession(content))
            {
                var modules = session.Accessor.Class.GetClassModules();
                Assert.Equal(new[] { "PID_A", "PID_A", "PID_B" }, modules.Select(m => m.ModuleName.Name).OrderBy(n => n));

                var found = session.Accessor.Class.GetClassModule(new ClassModuleName("PID_B"));
                Assert.Equal(content.ClassModules[1].Id, found.Meta.Id);
                Assert.Throws<NotFoundException>(() => session.Accessor.Class.GetClassModule(new ClassModuleName("NONE")));
                Assert.Equal("PID_A", session.Accessor.Class.GetClassModule(shortcut.Source.Id).Meta.Name);

                // The tree: the module root holds F1 and PID_B, F1 holds PID_A, the group G1 its shortcut.
                var root = session.Accessor.Class.GetModuleRootChildren();
                Assert.Equal(folder.Id, root.Folders.Single().Meta.Id);
                Assert.True(root.Folders.Single().HasChildren);
                Assert.Equal("PID_B", root.Modules.Single().Meta.Name);
                Assert.Equal(content.ClassModules[0].Id, session.Accessor.Class.GetChildren(folder.Id).Modules.Single().Meta.Id);
                Assert.Equal("F1", session.Accessor.Class.GetClassFolders(new[] { folder.Id })[folder.Id].Meta.Name);
                Assert.Equal(groupFolder.Id, ((ClassBrowseService)session.Accessor.Class).GetClassFolders(new[] { new ClassFolderName("G1") })[new ClassFolderName("G1")].Meta.Id);

                Assert.Equal(groupFolder.Id, session.Accessor.Class.GetAllGroupClassModules().Single().Meta.Id);
                Assert.Equal("G1", session.Accessor.Class.GetGroupClassModules(new[] { group.Id })[group.Id].GroupModuleMeta.Name);
                Assert.Equal(group.Id, ((ClassBrowseService)session.Accessor.Class).GetGroupClassModules(new[] { new GroupClassModuleName("G1") })[new GroupClassModuleName("G1")].GroupModuleMeta.Id);
                Assert.Equal(new[] { shortcut.Id }, session.Accessor.Class.GetClassModuleShortcutIds(new[] { group.Id })[group.Id]);
                Assert.Equal(new[] { shortcut.Id }, session.Accessor.Class.GetClassModuleShortcutIds(new[] { shortcut.Source.Id })[shortcut.Source.Id]);
                Assert.Empty(session.Accessor.Class.GetClassFolderIds(new[] { group.Id })[group.Id]);

                Assert.Equal("PID_B", session.Accessor.Class.SearchByFunctionBlockType(new[] { "PID" }).Single().Meta.Name);
                Assert.Equal(2, session.Accessor.Class.SearchModuleByName("PID").Modules.Count());
                var inGroups = session.Accessor.Class.SearchGroupModuleByName("PID");
                Assert.Equal(shortcut.Id, inGroups.Modules.Single().Meta.Id);
                Assert.Empty(inGroups.GroupModules);
            }
        }

        [Fact]
        public void J18_ApplicationTreeHasAChildFolderAndModulesAreFoundByTag()
        {
            var content = new BrowseData();
            var area = Folder("AREA1", null);
            var unit = Folder("UNIT1", area);
            var module = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC100", DisplayName = "FIC100", Parent = Parent(unit), Target = new TargetSystemMeta() };
            content.ApplicationFolders.AddRange(new[] { area, unit });
            content.ApplicationModules.Add(module);
            content.Tags.Add(new ModuleTag { Module = module.Id, Tag = "FIC100.PV" });
            using (var session = new BrowseTestSession(content))
            {
                var root = session.Accessor.Application.GetRootChildren();
                Assert.Equal("AREA1", root.ApplicationFolderNodes.Single().Meta.Name);
                Assert.True(root.ApplicationFolderNodes.Single().HasChildren);

                var children = session.Accessor.Application.GetChildren(area.Id);
                Assert.Equal(unit.Id, children.ApplicationFolderNodes.Single().Meta.Id);

                Assert.Equal(module.Id, session.Accessor.Application.SearchByTagName("FIC100.PV").Modules.Single().Meta.Id);
                Assert.Empty(session.Accessor.Application.SearchByTagName("FIC200.PV").Modules);
            }
        }

        [Fact]
        public void J19_SystemProjectsTheirStationsAndIOLists()
        {
            var content = new BrowseData();
            var project = new SystemProjectInfoCache(new SystemProjectId(Guid.NewGuid()), new SystemProjectName("SP1"), "", "R6", default(ProjectAttributes), "", 0);
            content.SystemProjects.Add(project);
            content.Stations.Add(new ProjectStation
            {
                Project = project.Id,
                Station = new StationInfoCache(new StationName("FCS0101"), VPProjectStationCategory.FCS, "FCS", "FCS", "", "", StationSupportedEditors.ChronusENG),
            });
            content.IOLists.Add(new IOListInfoCache(new IOListId(Guid.NewGuid()), "IOL1"));
            using (var session = new BrowseTestSession(content))
            {
                var group = session.Accessor.System.GetProjectGroup<IVPProjectGroupBrowser>();
                Assert.Equal("SP1", group.GetProjects().Single().Name.Name);

                var stations = group.GetProjectBrowser(project.Id).GetStationGroup<IStationGroupCommonBrowser>().GetStations();
                Assert.Equal("FCS0101", stations.Single().Name.Name);
                Assert.Throws<NotFoundException>(() => group.GetProjectBrowser(new SystemProjectId(Guid.NewGuid())));

                Assert.Equal("IOL1", session.Accessor.System.GetIOLists<IIOListInfo>().Single().Name);
            }
        }

        [Fact]
        public void J20_AlarmProfileAndSequenceLibrariesOfTheProject()
        {
            var content = new BrowseData { AlarmProfileName = "PLANT_ALARMS" };
            var sfc = new SequenceLibraryNameTypePair(SequenceLibraryType.SfcSequence, "SFC1");
            content.CommonSequenceLibraries.Add(new SequenceLibraryMeta(sfc.Type, sfc.Name, DateTime.Now, "t1", ""));
            content.CommonSequenceLibraries.Add(new SequenceLibraryMeta(SequenceLibraryType.UnitProcedure, "UP1", DateTime.Now, "t2", ""));
            var station = new SystemStationId(new SystemProjectId(Guid.NewGuid()), new StationName("FCS0101"));
            content.SequenceLibraryAssignments.Add(new SequenceLibraryAssignmentCache(station, sfc, "t1"));
            using (var session = new BrowseTestSession(content))
            {
                var profile = session.Accessor.Common.GetAlarmProfile();
                Assert.Equal("PLANT_ALARMS", profile.AlarmProfileName);
                Assert.Equal(session.Urps.AlarmProfile.AlarmProfile, profile.RelatedUrp);

                Assert.Equal("SFC1", session.Accessor.Common.GetSequenceLibraryInfo(SequenceLibraryType.SfcSequence).SequenceLibraryList.Single().Name);
                Assert.Equal(station, session.Accessor.Relation.GetSequenceLibraryAssignments(new[] { sfc })[sfc].Single().SystemStationId);
            }
        }

        [Fact]
        public void J21_ModpacksAreListedAndCountedByAssignmentAndNewIdsFollowTheHighestKnownOne()
        {
            var content = new BrowseData();
            var user1 = new DataModel.Modules.UserInfo { UserDetails = new[] { new UserDetail { Name = "user1" } } };
            var priority = new ModPackCustomDataItem("P1");
            content.Modpacks.Add(new ModPackModule { ID = "0000000041", Name = "M41", Status = ModpackStatus.Open, Priority = priority, AssignedUsers = new[] { user1 } });
            content.Modpacks.Add(new ModPackModule { ID = "0000000007", Name = "M7", Status = ModpackStatus.Open, Priority = priority });
            content.Modpacks.Add(new ModPackModule { ID = "0000000008", Name = "M8", Status = ModpackStatus.Closed, Priority = priority });
            using (var session = new BrowseTestSession(content))
            {
                var counts = session.Accessor.Modpack.GetModpackCount(ModpackStatus.Unknown, FilteredByAssignment.All);
                Assert.Equal(2, counts[ModpackStatus.Open].TotalCount);
                Assert.Equal(1, counts[ModpackStatus.Open].AssignedCount);
                Assert.Equal(1, counts[ModpackStatus.Closed].TotalCount);
                Assert.Equal(new[] { ModpackStatus.Open }, session.Accessor.Modpack.GetModpackCount(ModpackStatus.Unknown, FilteredByAssignment.Assigned).Keys);

                var open = session.Accessor.Modpack.GetModpacks(ModpackStatus.Open, FilteredByAssignment.All)[ModpackStatus.Open];
                Assert.Equal(new[] { "M41", "M7" }, open.Modpacks.Select(m => m.Name).OrderBy(n => n));
                Assert.Equal(1, open.Count.AssignedCount);
                Assert.Equal("M41", session.Accessor.Modpack.GetModpacks(ModpackStatus.Unknown, FilteredByAssignment.Assigned)[ModpackStatus.Open].Modpacks.Single().Name);

                Assert.Equal(42UL, session.Accessor.Modpack.GenerateModpackId().Id);
                Assert.Equal(43UL, session.Accessor.Modpack.GenerateModpackId().Id);
            }
        }

        [Fact]
        public void J22_FDSAndTemplateDocumentsWithTheirUrps()
        {
            var content = new BrowseData();
            var template = new TemplateDocumentInfoCache(new TemplateDocumentId(Guid.NewGuid()), "T1.dotx");
            content.Templates.Add(template);
            content.FDSDocuments.Add(new FDSDocumentInfoCache { Id = new FDSDocumentId(Guid.NewGuid()), Name = "FDS1" });
            using (var session = new BrowseTestSession(content))
            {
                var templates = session.Accessor.Document.GetTemplateDocumentInfos();
                Assert.Equal(template.Id, templates.Single().Id);
                Assert.Equal(session.Urps.Document.CreateTemplateUrpSet(template.Id).Root, templates.Single().RelatedUrpSet.Root);

                Assert.Equal("FDS1", session.Accessor.Document.GetFDSDocumentInfos().Single().Name);
                Assert.Throws<NotSupportedException>(() => session.Accessor.Document.GetDeviationReports());
            }
        }

        [Fact]
        public void J23_WhereUsedGivesTheApplicationModulesMadeFromAClassModule()
        {
            var content = new BrowseData();
            var pid = ClassModule("PID");
            content.ClassModules.Add(pid);
            var made = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC100", Source = new ApplicationModuleSourceMeta { Id = pid.Id } };
            content.ApplicationModules.Add(made);
            content.ApplicationModules.Add(new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC200" });
            using (var session = new BrowseTestSession(content))
            {
                Assert.Equal(new[] { made.Id }, session.Accessor.Relation.GetLinkingModules(pid.Id));
                Assert.Throws<NotFoundException>(() => session.Accessor.Relation.GetLinkingModules(new ClassModuleId(Guid.NewGuid())));
            }
        }

        [Fact]
        public void J24_AccessRightGrantedOnAFolderAndRefusedOutsideIt()
        {
            var content = new BrowseData();
            content.Rights.Add(new AccessEntry { Path = ClassModules, User = "user1", Rights = AccessRights.Read | AccessRights.Write });
            using (var session = new BrowseTestSession(content))
            {
                Urp module = session.Urps.ClassModule.CreateClassModuleUrpSet(new ClassModuleId(Guid.NewGuid())).ClassModuleMeta;
                Urp profile = session.Urps.AlarmProfile.AlarmProfile;
                var rights = session.Accessor.AccessControl.GetAccessRights(new List<Urp> { module, profile });
                Assert.True(rights[module].HasWriteRight);
                Assert.False(rights[module].HasDeleteRight);
                Assert.False(rights[profile].HasReadRight);
            }
        }

        [Fact]
        public void J25_ChangedFileSetConfirmorTellsAChangeInWhatIsShown()
        {
            using (var session = new BrowseTestSession(new BrowseData()))
            {
                Urp module = session.Urps.ClassModule.CreateClassModuleUrpSet(new ClassModuleId(Guid.NewGuid())).ClassModuleMeta;
                Assert.True(ChangedFileSetConfirmor.IsChangeInDisplay(BrowseTestSession.Organize(module).Browse.Class));
                Assert.False(ChangedFileSetConfirmor.IsChangeInDisplay(BrowseTestSession.Organize(session.Urps.AlarmProfile.AlarmProfile).Browse.Class));
            }
        }

        [Fact]
        public void Cache_StaleContentIsToldWithoutAskingTheServerAgain()
        {
            var content = new BrowseData();
            content.ClassModules.Add(ClassModule("PID"));
            using (var session = new BrowseTestSession(content))
            {
                session.CommitFolder(ClassModules + "\\a");
                session.Accessor.Class.GetClassModules();
                Assert.True(session.Accessor.Class.IsLatest());
                Assert.Equal(1, session.Calls["GetClassVersionByClassModuleTreeTypeList"]);

                // Another user's commit: the next check asks the server and finds the content stale.
                session.CommitFolder(ClassModules + "\\b");
                Assert.False(session.Accessor.Class.IsLatest());
                Assert.False(session.Accessor.Class.IsLatest());
                Assert.Equal(2, session.Calls["GetClassVersionByClassModuleTreeTypeList"]);
            }
        }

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

                session.NotifyCommit(session.CommitFolder(ClassModules + "\\b"), meta);
                Assert.True(session.Accessor.Class.IsLatest());

                session.CommitFolder(ClassModules + "\\c");
                session.NotifyCommit(session.CommitFolder(ClassModules + "\\d"), meta);
                Assert.False(session.Accessor.Class.IsLatest());
            }
        }
    }
}
