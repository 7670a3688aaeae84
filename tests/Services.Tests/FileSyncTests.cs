/*
 * Drives the file sync accessor against a TestServer. It covers registering, updating and removing
 * a sync location, uploading a folder and downloading it back, and leaving out files that match a
 * filter. It also covers refusing uploads made outside a transaction or by another user. Each test
 * adds a fresh project, gets an accessor through MasteredAccessors and keeps its files in a
 * Folders pair of temporary folders. Upload and Download take a progress callback whose out
 * parameter is set to false, so no run is cancelled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class FileSyncTests
    {
        [Fact]
        public void RegisterUpdateListAndUnregisterAFolder()
        {
            using (var server = new TestServer())
            using (var folders = new Folders())
            {
                IFileSyncServiceAccessor accessor = Start(server, "user1");
                SyncId id;
                // RegisterSyncLocation hands back the new SyncId through its out parameter, and
                // the listed SyncInfo carries the same value in SyncId.
                accessor.RegisterSyncLocation(folders.Source, out id);
                SyncInfo info = Assert.Single(accessor.GetRegisteredSyncInfoList());
                Assert.Equal(id.Id, info.SyncId);
                Assert.Equal(folders.Source, info.Path);

                // Updating both moves the location to Target and sets the filter, and the listed
                // FilterString is the regex pattern as written.
                accessor.UpdateSyncLocation(id, folders.Target, new Regex(@"\.bak$"));
                info = Assert.Single(accessor.GetRegisteredSyncInfoList());
                Assert.Equal(folders.Target, info.Path);
                Assert.Equal(@"\.bak$", info.FilterString);

                accessor.UnregisterSyncLocation(id);
                Assert.Empty(accessor.GetRegisteredSyncInfoList());
            }
        }

        [Fact]
        public void UploadedFolderIsDownloadedBackAsItWas()
        {
            using (var server = new TestServer())
            using (var folders = new Folders())
            {
                IFileSyncServiceAccessor accessor = Start(server, "user1");
                folders.Write("a.txt", "first");
                folders.Write(Path.Combine("sub", "b.txt"), "second");
                SyncId id;
                accessor.RegisterSyncLocation(folders.Source, out id);
                int steps = 0;
                // The callback counts progress reports, and with two files uploaded the test
                // expects at least two.
                accessor.Upload(id, (ServiceProgress p, out bool cancel) => { steps++; cancel = false; });
                Assert.True(steps >= 2);
                Assert.NotNull(accessor.GetRegisteredSyncInfoList().Single().LastUploadDateTime);

                // Changed locally after the upload: the download brings back what was uploaded.
                folders.Write("a.txt", "changed");
                File.Delete(Path.Combine(folders.Source, "sub", "b.txt"));
                folders.Write("new.txt", "not uploaded");
                // Downloading into the source folder itself makes it match the uploaded state: the
                // edited file reverts, the deleted file returns and the file added afterwards is
                // removed.
                accessor.Download(id, folders.Source, (ServiceProgress p, out bool cancel) => cancel = false);

                Assert.Equal("first", folders.Read("a.txt"));
                Assert.Equal("second", folders.Read(Path.Combine("sub", "b.txt")));
                Assert.False(File.Exists(Path.Combine(folders.Source, "new.txt")));
            }
        }

        [Fact]
        public void AFilteredFileIsNotUploaded()
        {
            using (var server = new TestServer())
            using (var folders = new Folders())
            {
                IFileSyncServiceAccessor accessor = Start(server, "user1");
                folders.Write("a.txt", "kept");
                folders.Write("a.bak", "left out");
                SyncId id;
                // The filter is given at registration, so a.bak, whose name matches \.bak$, is
                // never sent.
                accessor.RegisterSyncLocation(folders.Source, new Regex(@"\.bak$"), out id);
                accessor.Upload(id, (ServiceProgress p, out bool cancel) => cancel = false);

                accessor.Download(id, folders.Target, (ServiceProgress p, out bool cancel) => cancel = false);
                // Target starts empty, so after the download it holds exactly the one file that
                // passed the filter.
                Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(folders.Target).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void UploadedFilesThatTheFilterNowLeavesOutAreDeleted()
        {
            using (var server = new TestServer())
            using (var folders = new Folders())
            {
                IFileSyncServiceAccessor accessor = Start(server, "user1");
                folders.Write("a.bak", "uploaded before the filter");
                SyncId id;
                accessor.RegisterSyncLocation(folders.Source, out id);
                // This first upload has no filter, so a.bak reaches the server.
                accessor.Upload(id, (ServiceProgress p, out bool cancel) => cancel = false);

                // Every local file is now filtered out: the upload sends the deletion.
                accessor.UpdateSyncLocation(id, folders.Source, new Regex(@"\.bak$"));
                accessor.Upload(id, (ServiceProgress p, out bool cancel) => cancel = false);

                // Target was never written to, so a missing a.bak there shows that the server no
                // longer holds it.
                accessor.Download(id, folders.Target, (ServiceProgress p, out bool cancel) => cancel = false);
                Assert.False(File.Exists(Path.Combine(folders.Target, "a.bak")));
            }
        }

        [Fact]
        public void UploadsAreRefusedOutsideATransactionAndToOtherUsers()
        {
            using (var server = new TestServer())
            using (var folders = new Folders())
            {
                Guid project = Guid.NewGuid();
                server.Data.AddProject("P1", project);
                folders.Write("a.txt", "text");
                SyncId id;
                // The folder is registered by user1 through its own accessor, and the raw channel
                // and user2 below work on that same SyncId.
                MasteredAccessors.FileSync(server, project, "user1").RegisterSyncLocation(folders.Source, out id);

                // The service takes an upload only inside a transaction its session started.
                IFileSyncService service = MasteredAccessors.FileSyncChannel(server);
                // A single INSERT entry for a.txt, sent straight to the service without an
                // accessor around it.
                var upload = new Dictionary<string, DifferenceInfo> { { "a.txt", new DifferenceInfo { accessmode = accessmode.INSERT, fileName = "a.txt" } } };
                // ThrowExceptionIfError turns the error carried in the result into the exception
                // the assertion waits for.
                Assert.Throws<FileSyncNotSupportedException>(() => service.Upload(new ProjectId(project), id, upload).ThrowExceptionIfError());

                // Another user may not upload the folder, an administrator may.
                IFileSyncServiceAccessor other = MasteredAccessors.FileSync(server, project, "user2");
                Assert.Throws<AccessViolationException>(() => other.Upload(id, (ServiceProgress p, out bool cancel) => cancel = false));
                other.UploadByAdmin(id, (ServiceProgress p, out bool cancel) => cancel = false);
                // The admin upload is recorded like any other, so the list seen by user2 now has
                // an upload time.
                Assert.NotNull(other.GetRegisteredSyncInfoList().Single().LastUploadDateTime);
            }
        }

        /// <summary>Adds a project and gives its file sync accessor for the user.</summary>
        private static IFileSyncServiceAccessor Start(TestServer server, string user)
        {
            // The project name P1 matches the name that MasteredAccessors.Project gives the
            // definition.
            Guid id = Guid.NewGuid();
            server.Data.AddProject("P1", id);
            return MasteredAccessors.FileSync(server, id, user);
        }

        /// <summary>Two local folders for a test, removed at the end.</summary>
        private sealed class Folders : IDisposable
        {
            /// <summary>
            /// Only the path is fixed here; the constructor creates root together with its two
            /// subfolders.
            /// </summary>
            private readonly string root = Path.Combine(Path.GetTempPath(), "filesync-" + Guid.NewGuid().ToString("N"));

            public Folders()
            {
                Directory.CreateDirectory(this.Source);
                Directory.CreateDirectory(this.Target);
            }

            public string Source
            {
                get { return Path.Combine(this.root, "source"); }
            }

            public string Target
            {
                get { return Path.Combine(this.root, "target"); }
            }

            public void Write(string relativePath, string text)
            {
                string path = Path.Combine(this.Source, relativePath);
                // Any subfolder in relativePath, as for sub/b.txt, is created first because
                // WriteAllText does not create folders.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, text);
            }

            public string Read(string relativePath)
            {
                return File.ReadAllText(Path.Combine(this.Source, relativePath));
            }

            public void Dispose()
            {
                // The recursive delete removes both folders and everything the tests wrote.
                Directory.Delete(this.root, true);
            }
        }
    }
}
