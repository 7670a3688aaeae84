/*
 * Checks how product versions are read, patched, stored and compared. The registry test writes
 * Version, Revision and SubRevision values under HKLM and reads them back as a dotted version. It
 * deletes the key tree in finally, so a failed assertion leaves no key behind. Other tests
 * round-trip a ProductVersions set through a temporary file and read versions from a definition
 * file given by path. The last one checks that malformed text yields an empty result.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class ProductVersionTests
    {
        [Fact]
        public void ReadsInstalledVersionsFromTheRegistry()
        {
            // Only this COMMON key is written, yet the test expects VP's version to come from its
            // values.
            const string Key = @"SOFTWARE\WELBETOR\CS3K\COMMON";
            using (var key = Registry.LocalMachine.CreateSubKey(Key))
            {
                key.SetValue("Version", 6);
                key.SetValue("Revision", 7);
                // SubRevision is stored as a string while the other two are integers; the read
                // still gives 6.7.10.
                key.SetValue("SubRevision", "10");
            }
            try
            {
                // An empty ProductVersions set patches nothing, so the first read comes straight
                // from the registry.
                var patched = new ProductVersions();
                Assert.Equal("6.7.10", new ProductVersionRegistryAccessor(patched).ReadProductVersion(ProductCategory.VP).ToString());

                // A patched entry replaces a version read; a product without keys stays null.
                patched.Register(ProductCategory.VP, new ProductVersion("6.8.0"));
                patched.Register(ProductCategory.RS, new ProductVersion("4.5.0"));
                var installed = new ProductVersionInstallFolderAccessor(patched);
                Assert.Equal("6.8.0", installed.ReadProductVersion(ProductCategory.VP).ToString());
                // RS is in the patch set yet still reads null, so here a patch replaces a version
                // the accessor found but does not add one.
                Assert.Null(installed.ReadProductVersion(ProductCategory.RS));
            }
            finally
            {
                // Deleting from the CS3K parent removes the COMMON key created above along with
                // it.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WELBETOR\CS3K");
            }
        }

        [Fact]
        public void SavesLoadsAndComparesProductVersions()
        {
            var versions = new ProductVersions();
            versions.Register(ProductCategory.Common, ProductVersion.R10700ProductVersion);
            versions.Register(ProductCategory.VP, new ProductVersion("6.7.0"));
            // GetTempFileName already creates an empty file; Save writes into it and finally
            // removes it.
            var file = Path.GetTempFileName();
            try
            {
                versions.Save(file);
                ProductVersions loaded;
                Assert.True(ProductVersions.Load(file, out loaded));
                // Entries come out as Category=version pairs joined by commas.
                Assert.Equal("Common=1.7.0,VP=6.7.0", loaded.ToString());
            }
            finally
            {
                File.Delete(file);
            }

            // The client must hold every product of the database at the same or a higher version.
            Assert.True(ProductVersions.IsSupportedProductVersions(versions, ProductVersions.R10710ProductVersions));
            // With the arguments swapped the result is false, so the check is directional: the
            // first argument is the client set, the second the database set.
            Assert.False(ProductVersions.IsSupportedProductVersions(ProductVersions.R10710ProductVersions, versions));
        }

        [Fact]
        public void ReadsReplacedVersionsFromTheDefinitionFile()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "Common=1.7.10,VP=6.7.0");
            try
            {
                var patched = new ProductVersions();
                patched.Register(ProductCategory.VP, new ProductVersion("6.8.0"));
                patched.Register(ProductCategory.RS, new ProductVersion("4.5.0"));
                // The public constructor reads the file beside the entry assembly, which a test host lacks.
                var accessor = new ProductVersionDefinitionFileAccessor(file, patched);
                Assert.True(accessor.ValidateFile());
                // Common is not in the patch set, so its 1.7.10 comes from the file, while VP's
                // 6.7.0 gives way to the patched 6.8.0.
                Assert.Equal("1.7.10", accessor.ReadProductVersion(ProductCategory.Common).ToString());
                Assert.Equal("6.8.0", accessor.ReadProductVersion(ProductCategory.VP).ToString());
                Assert.Null(accessor.ReadProductVersion(ProductCategory.RS));
            }
            finally
            {
                File.Delete(file);
            }
            // Without a readable definition file the read throws rather than returning null.
            Assert.Throws<ProductVersionsAccessException>(() => new ProductVersionDefinitionFileAccessor(new ProductVersions()).ReadProductVersion(ProductCategory.VP));
        }

        [Theory]
        [InlineData("VP=6.7")]
        [InlineData("VP=6.7.0,RS=4.x.0")]
        [InlineData("VP = 6.7.0")]
        public void RefusesMalformedVersionStrings(string text)
        {
            ProductVersions parsed;
            // The inputs break one rule each: a two-part version, a non-numeric part, and spaces
            // around the equals sign.
            Assert.False(ProductVersions.TryParse(text, out parsed));
            // A failed parse still gives a non-null set with no entries, so Count can be read.
            Assert.Equal(0, parsed.Count);
        }
    }
}
