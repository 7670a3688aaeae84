/*
 * Checks how Urp objects map a relative repository path to a working-copy file, to a repository
 * URI, and to reference and label copies. It also checks the way back from an absolute path. A
 * UrpHelper over a ChronusPathHolder covers ordinary project modules. A VPUrpHelper over a
 * VPPathHolder covers a system-project checkout whose working copy lives in a separate folder. The
 * static fields define one project, repository URI and working folder that both facts share.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class UrpTests
    {
        private const string ModuleGuid = "3F2504E0-4F89-11D3-9A0C-0305E82C3301";
        private static readonly ProjectId Project = new ProjectId(new Guid("0C1D2E3F-0000-4000-8000-000000000001"));
        private static readonly Uri Repository = new Uri("net.tcp://127.0.0.1:8000/Repositories/P1");
        private static readonly string WorkingFolder = Path.Combine(Path.GetTempPath(), "UrpTests");
        /// <summary>
        /// The project's files are expected under the working folder, then the project id, then
        /// "Repository". The WorkingCopy, Reference and Label folders sit beneath it.
        /// </summary>
        private static readonly string ProjectFolder = Path.Combine(WorkingFolder, Project.ToString(), "Repository");
        private static readonly IProjectDefinition Definition =
            new ProjectDefinition(Project, "P1", "", false, null, null, DateTime.UtcNow, DateTime.UtcNow, Repository);

        [Fact]
        public void ModuleUrpsFromTheProjectHelper()
        {
            // As ServiceAccessorManager hands it out for a project with a working folder.
            IUrpHelper helper = new UrpHelper(new ChronusPathHolder(Definition, WorkingFolder));

            // With this GUID the module is expected under the folder "3F", the GUID's first two
            // characters.
            Urp logic = helper.ClassModule.CreateClassModuleUrpSet(new ClassModuleId(new Guid(ModuleGuid))).LogicTyp;
            Assert.Equal(@"Data\Design\Class\Modules\3F\" + ModuleGuid + @"\ControlLogic\Logic.typ", logic.RelativePath);
            Assert.Equal(Path.Combine(ProjectFolder, "WorkingCopy", "Data", "Design", "Class", "Modules", "3F", ModuleGuid, "ControlLogic", "Logic.typ"), logic.FullPath);
            // The repository URI is expected to be the repository address, a slash, then the
            // relative path with forward slashes.
            Assert.Equal(Repository.AbsoluteUri + "/Data/Design/Class/Modules/3F/" + ModuleGuid + "/ControlLogic/Logic.typ", logic.Uri.AbsoluteUri);

            Urp meta = helper.ApplicationModule.CreateApplicationModuleUrpSet(new ApplicationModuleId(new Guid(ModuleGuid))).ApplicationModuleMeta;
            string[] nodes = { "Data", "Design", "Application", "Modules", "3F", ModuleGuid, "AppModuleMeta.xml" };
            Assert.Equal(string.Join(@"\", nodes), meta.RelativePath);
            // A null change set selects the "Latest" reference copy; change set 12 selects
            // "ChangeSetId_12".
            Assert.Equal(Path.Combine(ProjectFolder, "Reference", "Latest", Path.Combine(nodes)), meta.GetReferenceFullPath(null));
            Assert.Equal(Path.Combine(ProjectFolder, "Reference", "ChangeSetId_12", Path.Combine(nodes)), meta.GetReferenceFullPath(new ChangeSetId(12)));
            var label = new LabelId(new Guid(ModuleGuid));
            // The label relative path drops the leading "Data" segment. The label copy's full path
            // still includes Data, under Label and the label GUID.
            Assert.Equal(string.Join(@"\", nodes, 1, nodes.Length - 1), meta.GetLabelRelativePath(label));
            Assert.Equal(Path.Combine(ProjectFolder, "Label", ModuleGuid, Path.Combine(nodes)), meta.GetLabelFullPath(label));
            // Reading the working-copy path back must give an Urp equal to the original.
            Assert.Equal(meta, helper.CreateUrpFromAbsolutePath(meta.FullPath));
        }

        [Fact]
        public void VPHelperUrpsLieUnderTheSystemProjectCheckout()
        {
            // As VPProjectServiceAccessorManager builds its helper.
            string vpWorkingCopy = Path.Combine(WorkingFolder, "VP1");
            var helper = new VPUrpHelper(new VPPathHolder(Definition, WorkingFolder, new SystemProjectId(new Guid(ModuleGuid)), vpWorkingCopy));
            // This is the VP checkout's relative root. Files below it map into vpWorkingCopy
            // directly, without the checkout prefix.
            string checkout = @"Data\Design\System\VP\" + ModuleGuid + @"\Project";

            Urp file = helper.CreateUrp(checkout + @"\FCS0101\StnConf.edf");
            Assert.Equal(checkout, helper.Root.RelativePath);
            Assert.Equal(Path.Combine(vpWorkingCopy, "FCS0101", "StnConf.edf"), file.FullPath);
            // Only RelativePath is compared on the round trip.
            Assert.Equal(file.RelativePath, helper.CreateUrpFromAbsolutePath(file.FullPath).RelativePath);
        }
    }
}
