/*
 * Tests working-copy operations made through RevisionSite, most starting from CommitTwoFiles.
 * CommitTwoFiles makes change set 1, and later commits count up from it, which several asserts
 * rely on. A second user's accessor, with its own working folder, sees user1's commits only after
 * SyncWorkingCopyWithRepository with server-side conflict resolution. The lock test checks the
 * repository's lock state and each user's IsLockCacheSynchronized after every lock, unlock and
 * commit. The other tests cover delete and revert, conflicts, system-project working copies, cache
 * measurement, and the refusal of a repository URI that names another host.
 */
using System;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class RevisionWorkingCopyTests
    {
        /// <summary>user1 adds and commits a.txt and d\b.txt: change set 1.</summary>
        internal static ChangeSetId CommitTwoFiles(RevisionSite.Client client)
        {
            var a = client.Write("a.txt", "one\n");
            var b = client.Write("d\\b.txt", "two\n");
            // The folder d is registered and committed together with the files because b lies
            // inside it.
            client.Accessor.RegisterToWorkingCopy(new[] { client.Urp("d"), a, b });
            // On a fresh site the returned id is 1.
            return client.Accessor.Commit(new[] { client.Urp("d"), a, b }).ChangeSetId;
        }

        [Fact]
        public void PreparesTheWorkingCopyThroughTheRevisionChannel()
        {
            using (var site = new RevisionSite())
            {
                var client = site.Open("user1");
                // A .svn folder in the working copy shows that Open's Initialize checked it out
                // through the channel.
                Assert.True(Directory.Exists(Path.Combine(client.PathHolder.WorkingCopyPath, ".svn")));
            }
        }

        [Fact]
        public void UpdatesASecondWorkingCopyAndListsTheRepository()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                // user2's working copy lies below the current folder, where svn prints relative paths.
                string below = Path.Combine(Directory.GetCurrentDirectory(), "below-" + Guid.NewGuid().ToString("N"));
                // The absolute path makes Open use that folder instead of one under the site's
                // clients folder.
                var user2 = site.Open("user2", Path.Combine(below, "user2"));
                CommitTwoFiles(user1);

                user2.Accessor.SyncWorkingCopyWithRepository(new[] { user2.Urp("") }, new SyncWorkingCopyWithRepositoryArgs(true, ConflictResolutionOption.Server));
                Assert.Equal("two\n", File.ReadAllText(user2.Urp("d\\b.txt").FullPath));

                var entries = user2.Accessor.ListEntriesFromRepository(new[] { user2.Urp("") }, Depth.Infinity, ChangeSetId.Latest);
                // Listing from the root also returns the root itself with an empty relative path,
                // which the Where drops.
                Assert.Equal(new[] { "a.txt", "d", "d\\b.txt" }, entries.Select(x => x.RelativePath).Where(x => x.Length > 0).OrderBy(x => x));
                // e is not in the repository; it is passed over rather than failing the call,
                // leaving only d and d\b.txt.
                entries = user2.Accessor.ListEntriesFromRepository(new[] { user2.Urp("e"), user2.Urp("d") }, Depth.Infinity, ChangeSetId.Latest);
                Assert.Equal(new[] { "d", "d\\b.txt" }, entries.Select(x => x.RelativePath).OrderBy(x => x));

                user2.Accessor.GetReferenceFiles(new[] { user2.Urp("d\\b.txt") });
                // Reference files are written to a separate folder for the requested change set,
                // here Latest, not into the working copy.
                Assert.Equal("two\n", File.ReadAllText(Path.Combine(user2.PathHolder.GetReferenceWorkingCopyPath(ChangeSetId.Latest), "d", "b.txt")));
                // The folder is removed here because it lies outside the site's clients folder.
                Directory.Delete(below, true);
            }
        }

        [Fact]
        public void DeletesAndRevertsInTheWorkingCopy()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                CommitTwoFiles(user1);
                var b = user1.Urp("d\\b.txt");

                user1.Accessor.DeleteFromWorkingCopy(new[] { b });
                Assert.False(File.Exists(b.FullPath));
                user1.Accessor.RollbackModification(new[] { b });
                // Rolling back the deletion of a committed file restores its committed text.
                Assert.Equal("two\n", File.ReadAllText(b.FullPath));

                var c = user1.Write("c.txt", "new\n");
                user1.Accessor.RegisterToWorkingCopy(new[] { c });
                user1.Accessor.RollbackModification(new[] { c });
                // Rolling back an add leaves the file NotVersioned rather than deleting it from
                // status.
                Assert.Equal(Status.NotVersioned, user1.Accessor.GetRevisionStatusFromWorkingCopy(new[] { c })[c].LocalContentStatus);
            }
        }

        [Fact]
        public void CommitsTheFilesAsOneChangeSet()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                // Change set 1 on a fresh site, so the next commit is 2.
                Assert.Equal(1, CommitTwoFiles(user1).ToLong());
                var status = user1.Accessor.GetRevisionStatusFromRepository(new[] { user1.Urp("a.txt") });
                Assert.Equal(1, status.Single().Value.LastChangeSetId.ToLong());

                // A file over 8 KB (not compressible much) goes through the tunnel too.
                var large = user1.Write("large.txt", string.Concat(Enumerable.Range(0, 4000).Select(n => Guid.NewGuid().ToString("N"))));
                user1.Accessor.RegisterToWorkingCopy(new[] { large });
                Assert.Equal(2, user1.Accessor.Commit(new[] { large }).ChangeSetId.ToLong());
            }
        }

        [Fact]
        public void ALockHoldsOffTheOtherUserUntilUnlocked()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                var user2 = site.Open("user2");
                CommitTwoFiles(user1);
                user2.Accessor.SyncWorkingCopyWithRepository(new[] { user2.Urp("") }, new SyncWorkingCopyWithRepositoryArgs(true, ConflictResolutionOption.Server));
                var a = user1.Urp("a.txt");

                // Lock returns the paths it locked, here all one of them.
                Assert.Equal(new[] { a }, user1.Accessor.Lock(new[] { a }));
                Assert.True(user1.Accessor.GetLockStatusFromRepository(new[] { a })[a].IsOwnLock);
                LockCacheStatus cache;
                // The lock cache state comes back through the out parameter but is not checked.
                Assert.True(user1.Accessor.GetLockStatusFromWorkingCopy(new[] { a }, out cache)[a].IsOwnLock);
                Assert.Equal("user1", user2.Accessor.GetLockStatusFromRepository(new[] { user2.Urp("a.txt") })[user2.Urp("a.txt")].AccountInfo.Account);

                Assert.Throws<AlreadyLockedException>(() => user2.Accessor.Lock(new[] { user2.Urp("a.txt") }));
                var a2 = user2.Write("a.txt", "changed\n");
                // The failed commit names the blocked paths, here user2's a.txt.
                Assert.Equal(new[] { a2 }, Assert.Throws<AlreadyLockedException>(() => user2.Accessor.Commit(new[] { a2 })).Paths);

                user1.Accessor.Unlock(new[] { a });
                // After the unlock the repository reports no lock entry at all.
                Assert.Empty(user1.Accessor.GetLockStatusFromRepository(new[] { a }));
                Assert.True(user1.Accessor.IsLockCacheSynchronized());

                // Each cache is compared with its own user's count of lock changes: one that never
                // changed a lock is in step, and another user's lock and unlock leave it so.
                Assert.True(user2.Accessor.IsLockCacheSynchronized());
                var both = new[] { user2.Urp("a.txt"), user2.Urp("d\\b.txt") };
                Assert.Equal(both, user2.Accessor.Lock(both));
                // Unlock's result is sorted by relative path before comparing, and a.txt sorts
                // before d\b.txt, so it matches both.
                Assert.Equal(both, user2.Accessor.Unlock(both).OrderBy(x => x.RelativePath));
                Assert.True(user1.Accessor.IsLockCacheSynchronized());
                Assert.True(user2.Accessor.IsLockCacheSynchronized());

                // An unlock that releases nothing counts on both sides too.
                Assert.Empty(user1.Accessor.Unlock(new[] { a }));
                Assert.True(user1.Accessor.IsLockCacheSynchronized());

                // A commit without KeepLocks releases the committer's lock on the server too.
                user1.Accessor.Lock(new[] { a });
                // Write returns a.txt's Urp, so the commit takes the freshly written text while
                // user1 still holds the lock.
                user1.Accessor.Commit(new[] { user1.Write("a.txt", "by user1\n") });
                Assert.Empty(user1.Accessor.GetLockStatusFromRepository(new[] { a }));
                Assert.True(user1.Accessor.IsLockCacheSynchronized());
                Assert.True(user2.Accessor.IsLockCacheSynchronized());

                // So does one that held no lock, and one of the other user's.
                user1.Accessor.Commit(new[] { user1.Write("a.txt", "by user1 again\n") });
                Assert.True(user1.Accessor.IsLockCacheSynchronized());
                // both[1] is d\b.txt in user2's working copy.
                var b2 = both[1];
                user2.Accessor.Lock(new[] { b2 });
                user2.Accessor.Commit(new[] { user2.Write("d\\b.txt", "by user2\n") });
                Assert.Empty(user2.Accessor.GetLockStatusFromRepository(new[] { b2 }));
                Assert.True(user2.Accessor.IsLockCacheSynchronized());
                Assert.True(user1.Accessor.IsLockCacheSynchronized());
            }
        }

        [Fact]
        public void StatusAndDifference()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                CommitTwoFiles(user1);
                var a = user1.Write("a.txt", "changed\n");
                var c = user1.Write("c.txt", "new\n");
                user1.Accessor.RegisterToWorkingCopy(new[] { c });

                var status = user1.Accessor.GetRevisionStatusFromWorkingCopy(new[] { a, c });
                Assert.Equal(Status.Modified, status[a].LocalContentStatus);
                Assert.Equal(Status.Added, status[c].LocalContentStatus);
                // Comparing change set 1 with itself gives Same even though the working file is
                // modified, so the working copy plays no part in this comparison.
                Assert.Equal(DifferenceKind.Same, user1.Accessor.GetDifference(a, new ChangeSetId(1), new ChangeSetId(1)));
            }
        }

        [Fact]
        public void AConflictOfTheSameLineIsResolvedAsTheWorkingCopy()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                var user2 = site.Open("user2");
                CommitTwoFiles(user1);
                user2.Accessor.SyncWorkingCopyWithRepository(new[] { user2.Urp("") }, new SyncWorkingCopyWithRepositoryArgs(true, ConflictResolutionOption.Server));
                // This commit makes change set 2 while user2 still holds change set 1 and then
                // edits the same line.
                user1.Accessor.Commit(new[] { user1.Write("a.txt", "from user1\n") });
                var a = user2.Write("a.txt", "from user2\n");

                // The conflict is detected, and user2's text is kept.
                Assert.True(user2.Accessor.ResolveConflictAsWorkingCopy(new[] { a }).IsDetectedConflictConditions);
                Assert.Equal("from user2\n", File.ReadAllText(a.FullPath));
                Assert.Equal(Status.Modified, user2.Accessor.GetRevisionStatusFromWorkingCopy(new[] { a })[a].LocalContentStatus);
                // The kept text commits as change set 3, after user1's change set 2.
                Assert.Equal(3, user2.Accessor.Commit(new[] { a }).ChangeSetId.ToLong());
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ASystemProjectWorkingCopyHoldsItsFolderOfTheRepository(bool isVP)
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                var id = new SystemProjectId(Guid.NewGuid());
                // The repository path Data\Design\System\VP or RS\id\Project is the folder the
                // system project's working copy holds.
                var parts = new[] { "Data", "Design", "System", isVP ? "VP" : "RS", id.ToString(), "Project" };
                // Each prefix of parts becomes a folder Urp, shortest first, so every parent is
                // registered before its children.
                var added = Enumerable.Range(1, parts.Length).Select(n => user1.Urp(string.Join("\\", parts.Take(n)))).ToList();
                added.Add(user1.Write(string.Join("\\", parts) + "\\v.txt", "system\n"));
                user1.Accessor.RegisterToWorkingCopy(added);
                user1.Accessor.Commit(added);

                // user2 opens the system project with a working copy separate from its normal one.
                var system = site.OpenSystem("user2", id, isVP);
                system.Item1.SyncWorkingCopyWithRepository(new[] { system.Item2.CreateUrp("") }, new SyncWorkingCopyWithRepositoryArgs(true, ConflictResolutionOption.Server));
                // v.txt is read from the root of the system working copy, since that copy holds
                // only the project folder.
                Assert.Equal("system\n", File.ReadAllText(system.Item2.CreateUrp("v.txt").FullPath));

                // A change made on both sides is found as a conflict here too.
                string v1 = string.Join("\\", parts) + "\\v.txt";
                user1.Accessor.Commit(new[] { user1.Write(v1, "from user1\n") });
                var v = system.Item2.CreateUrp(v1);
                File.WriteAllText(v.FullPath, "from user2\n");
                Assert.True(system.Item1.ResolveConflictAsWorkingCopy(new[] { v }).IsDetectedConflictConditions);
            }
        }

        [Fact]
        public void MeasuresTheWorkingCopyCache()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                CommitTwoFiles(user1);
                // The factory's default optimizer measures this working copy folder.
                var size = new CacheDataOptimizerFactory().Create().GetCacheFolderSize(new WorkingCopyFolderPath(user1.PathHolder.WorkingCopyPath));
                // After a commit the working copy holds some referenced data, so the total is
                // above zero.
                Assert.True(size.TotalReferencedSize > 0);
            }
        }

        [Fact]
        public void AWorkingCopyOfAnotherServerIsNotReachedThroughThisChannel()
        {
            using (var site = new RevisionSite())
            {
                // The tunnel opens only toward the server the channel is bound to.
                var e = Assert.ThrowsAny<ServiceException>(() => site.Open("user1", null, new Uri(site.RepositoryUri.AbsoluteUri.Replace(TestServer.Host, "localhost"))));
                Assert.Contains("is different from connecting destination", e.ToString());
            }
        }
    }
}
