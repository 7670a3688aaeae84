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
        public void J17_ClassModulesAreListedAndFoundByName()
        {
            var content = new BrowseData();
            content.ClassModules.Add(ClassModule("PID_A"));
            content.ClassModules.Add(ClassModule("PID_B"));
            using (var session = new BrowseTestSession(content))
            {
                var modules = session.Accessor.Class.GetClassModules();
                Assert.Equal(new[] { "PID_A", "PID_B" }, modules.Select(m => m.ModuleName.Name).OrderBy(n => n));

                var found = session.Accessor.Class.GetClassModule(new ClassModuleName("PID_B"));
                Assert.Equal(content.ClassModules[1].Id, found.Meta.Id);
                Assert.Throws<NotFoundException>(() => session.Accessor.Class.GetClassModule(new ClassModuleName("NONE")));
            }
        }

        [Fact]
        public void J18_ApplicationTreeAndItsFoldersModulesAndGroupModulesAreFound()
        {
            var content = new BrowseData();
            var area = Folder("AREA1", null);
            var unit = Folder("UNIT1", area);
            var module = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "FIC100", DisplayName = "FIC100", Parent = Parent(unit), Target = new TargetSystemMeta() };
            content.ApplicationFolders.AddRange(new[] { area, unit });
            content.ApplicationModules.Add(module);
            content.Tags.Add(new ModuleTag { Module = module.Id, Tag = "FIC100.PV" });
            content.ApplicationFunctionBlocks.Add(new ApplicationFunctionBlock { Module = module.Id, Type = "PID" });
            var group = new GroupApplicationModuleMeta(new GroupApplicationModuleId(Guid.NewGuid()), "GRP1", "GRP1", default(ModuleCategory), "", DateTime.Now, DateTime.Now, "user1", new TargetSystemMeta(), "", false, false, null);
            var groupRoot = Folder("GRP1", unit);
            groupRoot.IsGroupModuleRootFolder = true;
            groupRoot.GroupModuleParent = new GroupApplicationModuleParentMeta(group.Id);
            var member = new ApplicationModuleMeta { Id = new ApplicationModuleId(Guid.NewGuid()), Name = "LIC200", Parent = Parent(groupRoot), Target = new TargetSystemMeta(), GroupModuleParent = groupRoot.GroupModuleParent };
            content.ApplicationFolders.Add(groupRoot);
            content.ApplicationModules.Add(member);
            content.GroupApplicationModules.Add(group);
            content.GroupModuleAllocations.Add(new Browse.Module.ModuleAllocationInfo(group.Id, new[] { new Browse.Module.ModuleAllocationDetail(member.Id, "1", "FIRST") }));
            using (var session = new BrowseTestSession(content))
            {
                var application = session.Accessor.Application;
                Assert.Equal(new[] { module.Id, member.Id }, application.GetAllModules());
                Assert.Equal(new[] { module.Id, member.Id }, application.GetAllModules(area.Id));
                Assert.Equal(new[] { member.Id }, application.GetAllModules(new[] { groupRoot.Id })[groupRoot.Id]);
                Assert.Equal(new[] { unit.Id, groupRoot.Id }, application.GetAllFolderNodes(area.Id).Select(f => f.Meta.Id));
                Assert.Equal(unit.Id, application.GetFolderNode("AREA1\\UNIT1").Meta.Id);
                Assert.Equal("UNIT1", application.GetFolderNode(unit.Id).Meta.Name);
                Assert.Equal(module.Id, application.GetModuleNode(application.GetModuleNode(module.Id).ModuleName).Meta.Id);
                Assert.Throws<NotFoundException>(() => application.GetModuleNode(new ApplicationModuleId(Guid.NewGuid())));
                var named = application.SearchByName("IC");
                Assert.Equal(new[] { "FIC100", "LIC200" }, named.Modules.Select(m => m.Meta.Name));
                Assert.Empty(named.Folders);
                Assert.Equal(module.Id, application.SearchByFunctionBlockType(new[] { "PID" }).Single().Meta.Id);
                Assert.Equal(new[] { member.Id }, application.GetApplicationModuleIds(new[] { group.Id })[group.Id]);
                Assert.Equal("1", application.GetGroupModuleAllocation(new[] { group.Id })[group.Id].ModuleAllocationDetails.Single().GroupNumber);
                Assert.Equal(groupRoot.Id, application.GetGroupApplicationModuleNodes(new[] { group.Id })[group.Id].Meta.Id);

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
        public void J20_AlarmProfileOfTheProject()
        {
            var content = new BrowseData { AlarmProfileName = "PLANT_ALARMS" };
            using (var session = new BrowseTestSession(content))
            {
                var profile = session.Accessor.Common.GetAlarmProfile();
                Assert.Equal("PLANT_ALARMS", profile.AlarmProfileName);
                Assert.Equal(session.Urps.AlarmProfile.AlarmProfile, profile.RelatedUrp);
            }
        }

        [Fact]
        public void J21_ModpacksAreCountedAndNewIdsFollowTheHighestKnownOne()
        {
            var content = new BrowseData();
            var user1 = new DataModel.Modules.UserInfo { UserDetails = new[] { new UserDetail { Name = "user1" } } };
            content.Modpacks.Add(new ModPackModule { ID = "41", Name = "M41", Status = ModpackStatus.Open, AssignedUsers = new[] { user1 } });
            content.Modpacks.Add(new ModPackModule { ID = "7", Name = "M7", Status = ModpackStatus.Open });
            content.Modpacks.Add(new ModPackModule { ID = "8", Name = "M8", Status = ModpackStatus.Closed });
            using (var session = new BrowseTestSession(content))
            {
                var counts = session.Accessor.Modpack.GetModpackCount(ModpackStatus.Unknown, FilteredByAssignment.All);
                Assert.Equal(2, counts[ModpackStatus.Open].TotalCount);
                Assert.Equal(1, counts[ModpackStatus.Open].AssignedCount);
                Assert.Equal(1, counts[ModpackStatus.Closed].TotalCount);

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
