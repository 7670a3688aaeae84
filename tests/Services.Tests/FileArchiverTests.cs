/*
 * Runs FileArchiver against a 7z.exe found under stubs/7zip, or against shell scripts written over
 * a copy of it, and checks archiving, property reading, unarchiving, exit-code mapping and
 * cancellation. Each test instance creates its own random folder under the temp path. MakeSource
 * fills that folder with a small project, Option gives the shared archive settings, and Dispose
 * removes the whole folder afterwards. The fault tests copy the found 7z.exe into the test folder
 * and then overwrite it with a script, so a scripted exit code or output reaches the archiver as
 * the executable's own.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class FileArchiverTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets a folder named by a new GUID;
        /// Dispose deletes it recursively.
        /// </summary>
        private readonly string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "archiver-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>The stand-in folder with 7z.exe, found above the test's bin folder.</summary>
        internal static string SevenZipFolder()
        {
            // Walks from the bin folder up through each parent until a stubs/7zip folder holding
            // 7z.exe turns up, so the lookup works at any build output depth; once the root is
            // passed, it throws.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var folder = Path.Combine(dir.FullName, "stubs", "7zip");
                if (File.Exists(Path.Combine(folder, "7z.exe")))
                {
                    return folder;
                }
            }
            throw new DirectoryNotFoundException("stubs/7zip");
        }

        private string MakeSource()
        {
            // Creates root/project with a.txt at the top and b.txt in sub, so the archive holds a
            // nested file whose content, "beta", is checked after expansion.
            var src = Directory.CreateDirectory(Path.Combine(this.root, "project")).FullName;
            File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(src, "sub")).FullName, "b.txt"), "beta");
            return src;
        }

        private static ArchiveOption Option()
        {
            // The password contains a space, and the later unarchive with the same string must
            // succeed, so the space has to reach 7-Zip intact.
            return new ArchiveOption { FileType = ArchivedFileType.Project, Name = "P1", Password = "pa ss", VolumeSizeMB = 1 };
        }

        [Fact]
        public void ArchivesReadsPropertiesAndUnarchivesWithPassword()
        {
            var archiver = new FileArchiver(exeDirPath: SevenZipFolder());
            var archived = Path.Combine(this.root, "out");
            archiver.Archive(this.MakeSource(), archived, Option(), null);
            // The archive is expected under the output path in a folder named after the source
            // folder, here out/project.
            archived = Path.Combine(archived, "project");

            Assert.Equal("P1", archiver.GetPropertyOfArchivedFile(archived).Name);

            var expanded = Path.Combine(this.root, "expanded");
            archiver.Unarchive(archived, expanded, new UnarchiveOption { Password = "pa ss", TmpDir = this.root }, null);
            Assert.Equal("beta", File.ReadAllText(Path.Combine(expanded, "project", "sub", "b.txt")));

            // The same archive with a wrong password must fail with the password error code in
            // particular, not just with any unarchive failure.
            var refused = Assert.Throws<FailedToUnarchiveException>(() =>
                archiver.Unarchive(archived, Path.Combine(this.root, "wrong"), new UnarchiveOption { Password = "wrong", TmpDir = this.root }, null));
            Assert.Equal(ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalErrorPassword, refused.ErrorCode);
        }

        [Theory]
        [InlineData(1, typeof(FailedToArchiveException))]
        [InlineData(2, typeof(FailedToArchiveException))]
        [InlineData(7, typeof(FileArchiverException))]
        [InlineData(8, typeof(MemoryShortageException))]
        [InlineData(255, typeof(CancelledException))]
        public void MapsSevenZipExitCodesToExceptionsAndRemovesTheOutput(int exitCode, Type expected)
        {
            // A 7z.exe that starts fine without arguments and ends every archive run with the given code.
            var exe = Path.Combine(Directory.CreateDirectory(Path.Combine(this.root, "7zip")).FullName, "7z.exe");
            File.Copy(Path.Combine(SevenZipFolder(), "7z.exe"), exe);
            // Writing over the copy keeps the copied file's permissions; the script exits with 0
            // when given no arguments and with the chosen code otherwise.
            File.WriteAllText(exe, "#!/bin/sh\n[ $# -eq 0 ] || exit " + exitCode + "\n");

            var e = Assert.ThrowsAny<FileArchiverException>(() =>
                new FileArchiver(exeDirPath: Path.GetDirectoryName(exe)).Archive(this.MakeSource(), Path.Combine(this.root, "out"), Option(), null));
            // ThrowsAny also accepts subclasses, so the exact type is compared here; for exit code
            // 7 the base FileArchiverException itself is expected.
            Assert.Equal(expected, e.GetType());
            // Even after a failed run, the partial output folder must be gone.
            Assert.False(Directory.Exists(Path.Combine(this.root, "out", "project")));
        }

        [Fact]
        public void ACancelWhileArchivingOrUnarchivingThrowsCancelled()
        {
            // A 7z.exe that reports one file as 7-Zip does, then works on until it is killed.
            var exe = Path.Combine(Directory.CreateDirectory(Path.Combine(this.root, "7zip")).FullName, "7z.exe");
            File.Copy(Path.Combine(SevenZipFolder(), "7z.exe"), exe);
            // For "a" the script prints one compressing line and for "x" one extracted path; exec
            // then replaces the shell with sleep, so killing the process ends the sleep itself and
            // the run cannot finish on its own during the test.
            File.WriteAllText(exe, "#!/bin/sh\ncase \"$1\" in\na) echo 'Compressing  a.txt'; exec sleep 30;;\nx) printf '%s\\n' 'project\\a.txt'; exec sleep 30;;\nesac\n");
            var archiver = new FileArchiver(exeDirPath: Path.GetDirectoryName(exe));
            // Asks to cancel on the first progress report the archiver raises.
            ProgressUpdateEventHandler cancel = (FileArchiverProgress progress, out bool isCanceled) => isCanceled = true;

            Assert.Throws<CancelledException>(() => archiver.Archive(this.MakeSource(), Path.Combine(this.root, "out"), Option(), cancel));
            Assert.False(Directory.Exists(Path.Combine(this.root, "out", "project")));

            var archived = Directory.CreateDirectory(Path.Combine(this.root, "archived")).FullName;
            // Only an empty data.exp is needed, since the scripted extraction ignores its input
            // and the cancel has to follow from its printed path.
            File.WriteAllText(Path.Combine(archived, "data.exp"), string.Empty);
            Assert.Throws<CancelledException>(() =>
                archiver.Unarchive(archived, Path.Combine(this.root, "expanded"), new UnarchiveOption { Password = "pa ss", TmpDir = this.root }, cancel));
        }

        public void Dispose()
        {
            // Runs after each test and deletes the folder with everything that the archiver or the
            // scripts left in it.
            Directory.Delete(this.root, true);
        }
    }
}
