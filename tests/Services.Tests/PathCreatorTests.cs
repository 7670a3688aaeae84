/*
 * Builds repository paths with PathCreator and PathPattern, then checks that PathParser reads each
 * one back as the file type, folder type or module id it was made for. The second test shows that
 * a file's type depends on its folder as well as its name.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class PathCreatorTests
    {
        private static readonly Guid Id = new Guid("3F2504E0-4F89-11D3-9A0C-0305E82C3301");

        [Fact]
        public void CreatedPathsReadBackAsTheirKind()
        {
            // A round trip: the module id put into the path comes back out of it.
            Rpr controlLogic = PathCreator.DesingClass.File.CreateControlLogicPath(new ClassModuleId(Id));
            Assert.Equal(FileType.ControlLogic, PathParser.GetFileType(controlLogic));
            Assert.Equal(new ClassModuleId(Id), PathParser.GetModuleId(controlLogic));

            Rpr nodeMeta = PathCreator.DesingApplication.File.CreateFilePathUnderApplicationNodeIdFolder(new NodeId(Id), "AppFolderMeta.xml");
            Assert.Equal(FileType.AppFolderMeta, PathParser.GetFileType(nodeMeta));
            Assert.Equal(FolderType.ApplicationNodeId, PathParser.GetFolderType(nodeMeta));

            Assert.Equal(FileType.SafetyIOParameterProfile, PathParser.GetFileType(PathCreator.DesignSystem.File.CreateSafetyIOParameterProfileFilePath()));
            Assert.Equal(FileType.SCSProjectAtr, PathParser.GetFileType(PathPattern.CreateSCSProjectAtrRpr(new SystemProjectId(Id), new StationName("SCS0101"))));
        }

        [Fact]
        public void AppMetaFileOutsideAModuleFolderIsNotOne()
        {
            Assert.Equal(FileType.AppModuleMeta, PathParser.GetFileType(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationModuleIdFolder(new ApplicationModuleId(Id), "AppModuleMeta.xml")));
            // With the same file name under a node id folder instead, the parser gives some other
            // type.
            Assert.NotEqual(FileType.AppModuleMeta, PathParser.GetFileType(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationNodeIdFolder(new NodeId(Id), "AppModuleMeta.xml")));
        }
    }
}
