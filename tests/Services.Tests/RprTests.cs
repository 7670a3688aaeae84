/*
 * Checks the Rpr path type with xUnit facts. A relative repository path is classified into
 * document, file and module types. The same path is expected to compare and hash equal whether it
 * is written with slashes, as in a repository log, or with backslashes, as in a working copy. A
 * serialized list of paths reads back, while other text is rejected.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class RprTests
    {
        /// <summary>
        /// The test paths put this module under the folder "3F", the first two characters of this
        /// GUID.
        /// </summary>
        private const string ModuleGuid = "3F2504E0-4F89-11D3-9A0C-0305E82C3301";

        [Fact]
        public void PathParserClassifiesModuleAndNonModulePaths()
        {
            var module = new Rpr(@"Data\Design\Application\Modules\3F\" + ModuleGuid + @"\ControlLogic\ControlLogic.db");

            Assert.Equal(DocumentType.ApplicationModule, module.DocumentType);
            Assert.Equal(FileType.ControlLogic, module.FileType);
            Assert.Equal(ModuleTypeInternal.Application, module.ModuleType);
            Assert.Equal(new ApplicationModuleId(new Guid(ModuleGuid)), PathParser.GetModuleId(module));

            var modpack = new Rpr(@"Data\MOC\Modpacks\ModpackMeta.xml");

            Assert.Equal(DocumentType.Modpack, modpack.DocumentType);
            Assert.Equal(FileType.ModpackModuleMeta, modpack.FileType);
            Assert.Equal(ModuleTypeInternal.Unspecified, modpack.ModuleType);
            // A modpack path carries no module GUID, so asking it for a module id is expected to
            // throw a FormatException.
            Assert.Throws<FormatException>(() => PathParser.GetModuleId(modpack));
        }

        [Fact]
        public void PathFromRepositoryLogEqualsPathFromWorkingCopy()
        {
            // Leading and trailing slashes and forward separators are expected to be normalized
            // away, so this equals the backslash form below and its FileName is the last segment.
            var fromLog = new Rpr("/Data/Design/Class/");
            var fromUrp = new Rpr(@"Data\Design\Class");

            Assert.Equal(fromUrp, fromLog);
            Assert.Equal(fromUrp.GetHashCode(), fromLog.GetHashCode());
            Assert.Equal("Class", fromLog.FileName);
            Assert.True(new Rpr("/").IsRoot);
        }

        [Fact]
        public void SerializedPathsReadBackAndOtherTextIsRejected()
        {
            var paths = new[] { new Rpr(@"Data\a.xml"), new Rpr(@"Data\b\c.xml") };

            // Arbitrary text must not deserialize; the test expects an InvalidOperationException.
            Assert.Equal(paths, Rpr.Deserialize(Rpr.Serialize(paths)));
            Assert.Throws<InvalidOperationException>(() => Rpr.Deserialize("not a path list"));
        }
    }
}
