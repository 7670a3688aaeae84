/*
 * Exercises FileOperator's copy, size, move, content check and delete helpers, and FileEncryptor,
 * inside a temporary folder that is made per test instance and removed by Dispose. The first test
 * builds a small tree with a read-only file, copies and moves it, and then deletes both copies.
 * The second test checks that encryption fails on this platform but still leaves the read-only
 * attributes cleared.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class FileOperationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own uniquely named
        /// root, created as this field is initialised.
        /// </summary>
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fileop-" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void CopiesMovesSizesAndDeletesDirectories()
        {
            var src = Directory.CreateDirectory(Path.Combine(this.root, "src", "sub")).Parent.FullName;
            File.WriteAllText(Path.Combine(src, "a.txt"), "12345");
            File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "123");
            File.SetAttributes(Path.Combine(src, "sub", "b.txt"), FileAttributes.ReadOnly);

            var copy = Path.Combine(this.root, "copy");
            FileOperator.CopyDirectory(src, copy);
            // a.txt holds 5 bytes and sub/b.txt holds 3, so the recursive size is 8 and the
            // top-level size is only 5.
            Assert.Equal(8, FileOperator.GetDirectorySize(copy, true));
            Assert.Equal(5, FileOperator.GetDirectorySize(copy, false));

            var moved = Path.Combine(this.root, "moved", "here");
            FileOperator.MoveDirectory(copy, moved);
            Assert.False(Directory.Exists(copy));
            // Names may be files or subfolders, and one missing name makes the answer false.
            Assert.True(FileOperator.ContainsFilesIn(moved, new[] { "a.txt", "sub" }));
            Assert.False(FileOperator.ContainsFilesIn(moved, new[] { "a.txt", "none.txt" }));

            // Forced deletes clear the read-only attribute first.
            FileOperator.DeleteFile(Path.Combine(moved, "sub", "b.txt"));
            FileOperator.DeleteDirectory(src);
            Assert.False(File.Exists(Path.Combine(moved, "sub", "b.txt")));
            Assert.False(Directory.Exists(src));
        }

        [Fact]
        public void DirectoryEncryptionIsNotOfferedByThisPlatform()
        {
            var dir = Directory.CreateDirectory(Path.Combine(this.root, "secret")).FullName;
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.SetAttributes(Path.Combine(dir, "a.txt"), FileAttributes.ReadOnly);

            // Mono has no file-system encryption: File.Encrypt throws, after the read-only attributes were cleared.
            Assert.Throws<PlatformNotSupportedException>(() => FileEncryptor.EncryptDirectory(dir));
            // Archive is masked out so that only the cleared read-only flag is compared.
            Assert.Equal(FileAttributes.Normal, File.GetAttributes(Path.Combine(dir, "a.txt")) & ~FileAttributes.Archive);
            Assert.False(FileEncryptor.IsEncrypted(dir));
            Assert.False(FileEncryptor.IsFileOrDirectoryEncrypted(Path.Combine(dir, "a.txt")));
            Assert.Throws<FileNotFoundException>(() => FileEncryptor.IsFileOrDirectoryEncrypted(Path.Combine(dir, "none")));
        }

        public void Dispose()
        {
            FileOperator.DeleteDirectory(this.root);
        }
    }
}
