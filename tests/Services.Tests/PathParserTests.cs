/*
 * Feeds PathParser and FriendlyPath hand-written repository paths and checks how they are
 * classified and shown. Module folders sit under a two-character bucket folder. A friendly path is
 * built only from a path under a system project's Source folder.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class PathParserTests
    {
        private const string Guid1 = "3F2504E0-4F89-11D3-9A0C-0305E82C3301";

        [Fact]
        public void ClassifiesModuleFileFolderAndDocument()
        {
            Assert.Equal(FileType.TuningParameter, PathParser.GetFileType(new Rpr(@"Data\Design\Class\Modules\3F\" + Guid1 + @"\ControlLogic\TuningParameter.xml")));
            Assert.Equal(FolderType.ApplicationNodeId, PathParser.GetFolderType(new Rpr(@"Data\Design\Application\Nodes\3F\" + Guid1)));
            Assert.Equal(DocumentType.Document, PathParser.GetDocumentType(new Rpr(@"Data\Document\FDS\" + Guid1 + @"\Property.xml")));

            var friendly = new FriendlyPath(new Rpr(@"Data\Design\System\VP\" + Guid1 + @"\Source\FCS0101\IOM\Node1"), new SystemProjectName("Plant"));
            // The prefix up to and including Source is replaced by the system project name Plant,
            // and Parent drops the last segment.
            Assert.Equal(Path.Combine("Plant", "FCS0101", "IOM", "Node1"), friendly.Path);
            Assert.Equal(Path.Combine("Plant", "FCS0101", "IOM"), friendly.Parent);
        }

        [Fact]
        public void ModuleFolderMustLieInTheBucketOfItsId()
        {
            // Guid1 begins with 3F, so the 3F bucket matches and 4F does not.
            Assert.Matches(PathPattern.ContainsClassModuleIdFolder, @"Data\Design\Class\Modules\3F\" + Guid1);
            Assert.DoesNotMatch(PathPattern.ContainsClassModuleIdFolder, @"Data\Design\Class\Modules\4F\" + Guid1);
        }

        [Fact]
        public void FriendlyPathRefusesAPathOutsideAProjectSource()
        {
            // Project stands where Source is expected.
            Assert.Throws<ArgumentException>(() => new FriendlyPath(new Rpr(@"Data\Design\System\VP\" + Guid1 + @"\Project\FCS0101"), new SystemProjectName("Plant")));
        }
    }
}
