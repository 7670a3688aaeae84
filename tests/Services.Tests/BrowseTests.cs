using System;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.StandIn;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class BrowseTests
    {
        private static ClassModuleMeta ClassModule(string name)
        {
            return new ClassModuleMeta { Id = new ClassModuleId(Guid.NewGuid()), Name = name, DisplayName = name };
        }

        [Fact(Skip = "Mono's WCF dispatcher does not apply the operation's [ServiceKnownType] to an interface-typed out value: the reply fails to serialize and the host thread dies")]
        public void J17_ClassModulesAreListedAndFoundByName()
        {
            var content = new BrowseData();
            content.ClassModules.Add(ClassModule("PID_A"));
            content.ClassModules.Add(ClassModule("PID_B"));
            using (var session = new BrowseTestSession(content))
            {
                var modules = session.Accessor.Class.GetClassModules();
                Assert.Equal(new[] { "PID_A", "PID_B" }, modules.Select(m => m.ModuleName.Name).OrderBy(n => n));

                var found = session.Accessor.Class.GetClassModule(new ClassModuleName("PID_B"));
                Assert.Equal(content.ClassModules[1].Id, found.Meta.Id);
                Assert.Throws<ServiceException>(() => session.Accessor.Class.GetClassModule(new ClassModuleName("NONE")));
            }
        }

        [Fact]
        public void J21_NewModpackIdsFollowTheHighestKnownOne()
        {
            var content = new BrowseData();
            content.Modpacks.Add(new ModPackModule { ID = "41", Name = "M41" });
            using (var session = new BrowseTestSession(content))
            {
                Assert.Equal(42UL, session.Accessor.Modpack.GenerateModpackId().Id);
                Assert.Equal(43UL, session.Accessor.Modpack.GenerateModpackId().Id);
            }
        }
    }
}
