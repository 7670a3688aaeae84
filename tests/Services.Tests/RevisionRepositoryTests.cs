/*
 * Tests repository-side queries made through RevisionSite: change-set history, labels and
 * properties. Each test opens a fresh site, where CommitTwoFiles yields change set 1 holding
 * a.txt, the folder d and d\b.txt. Labels are made by user1 and then read, renamed and deleted as
 * seen by user2's accessor on the same repository. Property tests set a value in the working copy,
 * commit it and search for it on the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Label;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class RevisionRepositoryTests
    {
        [Fact]
        public void HistoryByChangeSetAndByDate()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                RevisionWorkingCopyTests.CommitTwoFiles(user1);

                var history = user1.Accessor.GetChangeSetInformationList(user1.Urp(""));
                // Listing from the root gives a single entry because only one commit has been made
                // so far.
                Assert.Equal(new long[] { 1 }, history.Select(x => x.ChangeSetId.ToLong()));
                // The folder d counts as a change item alongside the two files, giving three.
                Assert.Equal(3, history.Single().ChangeItems.Count);
                Assert.Equal(new[] { "a.txt", "d", "d\\b.txt" }, user1.Accessor.GetChangeSetInformation(new ChangeSetId(1)).ChangeItems.Keys.Select(x => x.RelativePath).OrderBy(x => x));
                Assert.Equal("user1", user1.Accessor.GetChangeSetInformation(new ChangeSetId(1)).Author);
                // Any time after the commit maps to the newest change set, here 1.
                Assert.Equal(1, user1.Accessor.GetChangeSetId(DateTime.Now).ToLong());

                user1.Accessor.UpdateChangeSetInformation(new ChangeSetId(1), new AdditionalChangeSetInformation("note", null));
                // The added message is read back from the server through GetChangeSetInformation.
                Assert.Equal("note", user1.Accessor.GetChangeSetInformation(new ChangeSetId(1)).AdditionalChangeSetInformation.Message);

                // A limit counts the targets' change sets, not the newer ones of their folder.
                user1.Accessor.Commit(new[] { user1.Write("d\\b.txt", "changed\n") });
                // Change set 2 touches only d\b.txt, so a.txt's newest change set, and the only
                // one within ListRange(1), is still 1.
                Assert.Equal(new long[] { 1 }, user1.Accessor.GetChangeSetInformationList(new[] { user1.Urp("a.txt") }, new ListRange(1)).Select(x => x.ChangeSetId.ToLong()));
            }
        }

        [Fact]
        public void ALabelIsCreatedReadBackAndItsFilesFetched()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                var user2 = site.Open("user2");
                RevisionWorkingCopyTests.CommitTwoFiles(user1);
                // The label covers only d\b.txt; the returned Id is the handle the later calls
                // use.
                var label = user1.Accessor.CreateLabel(new ChangeableLabelInfo("L1", "first", new List<Urp> { user1.Urp("d\\b.txt") }));

                Assert.Equal("first", user2.Accessor.GetLabelInfo(label).ChangeableLabelInfo.Description);
                // Lookup by name returns a sequence of labels, here just the one made above.
                Assert.Equal(new[] { label }, user2.Accessor.GetLabelInfo("L1").Select(x => x.Id));
                user1.Accessor.UpdateLabelInfo(label, new ChangeableLabelInfo("L2", "renamed", new List<Urp> { user1.Urp("d\\b.txt") }));
                // user2 sees the rename without any sync step.
                Assert.Equal("L2", user2.Accessor.GetLabelInfo().Single().ChangeableLabelInfo.Name);

                // Only that fetching the labelled file does not throw is checked.
                user2.Accessor.GetLabelledFiles(new[] { user2.Urp("d\\b.txt") }, new GetLabelledFilesArgs(label));

                user1.Accessor.DeleteLabel(label);
                Assert.Empty(user2.Accessor.GetLabelInfo());
                // After deletion the list is empty and a lookup by the old Id throws a
                // ServiceException.
                Assert.ThrowsAny<ServiceException>(() => user2.Accessor.GetLabelInfo(label));
            }
        }

        [Fact]
        public void APropertyIsSetCommittedAndSearched()
        {
            using (var site = new RevisionSite())
            {
                var user1 = site.Open("user1");
                var b = user1.Write("d\\b.txt", "two\n");
                // d is registered along with b because b lies inside it.
                user1.Accessor.RegisterToWorkingCopy(new[] { user1.Urp("d"), b });
                user1.Accessor.SetProperty(new[] { b }, "kind", "blue");
                // Before any commit, GetProperty reads the working copy and gives a map keyed by
                // Urp, then by property name.
                Assert.Equal("blue", user1.Accessor.GetProperty(new[] { b })[b]["kind"]);
                user1.Accessor.Commit(new[] { user1.Urp("d"), b });

                Assert.Equal("blue", user1.Accessor.GetPropertyFromRepository(new[] { b }, "kind").Single().Value);
                Assert.Equal(new[] { "d\\b.txt" }, user1.Accessor.SearchProperty(new[] { user1.Urp("") }, new SearchPropertyArgs("kind", "blue", true)).Select(x => x.RelativePath));
                // A value that no file holds yields an empty result, not an error.
                Assert.Empty(user1.Accessor.SearchProperty(new[] { user1.Urp("") }, new SearchPropertyArgs("kind", "red", true)));
                // B.TXT finds b.txt, so the name search ignores case.
                Assert.Equal(new[] { "d\\b.txt" }, user1.Accessor.SearchRepository(user1.Urp(""), "B.TXT").Select(x => x.RelativePath));
                // The server runs on this machine, so its time stays within a minute of the local
                // clock.
                Assert.True(Math.Abs((user1.Accessor.GetCurrentServerTime() - DateTime.Now).TotalMinutes) < 1);
            }
        }
    }
}
