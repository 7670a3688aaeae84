using System.IO;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class RevisionWorkingCopyTests
    {
        [Fact]
        public void J5_PreparesTheWorkingCopyThroughTheRevisionChannel()
        {
            using (var site = new RevisionSite())
            {
                var client = site.Open("user1");
                Assert.True(Directory.Exists(Path.Combine(client.PathHolder.WorkingCopyPath, ".svn")));
            }
        }
    }
}
