// Example.exe HOST PORT PROJECT WORKDIR: opens a session with the engineering server, lists the
// projects, opens the named one and prints the accessors it got and the project's working copy path.
using System;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;
using Welbetor.IA.daltaRix.ChronusENG.Services.FileSync;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

public static class Example
{
    public static int Main(string[] args)
    {
        // Exit codes: 2 when the argument count is not exactly four, 1 when no project has the
        // given name, 0 after everything has printed.
        if (args.Length != 4)
        {
            Console.Error.WriteLine("usage: Example.exe HOST PORT PROJECT WORKDIR");
            return 2;
        }

        // args[1] goes through uint.Parse, so a port such as "-1" or "abc" throws before any
        // session exists; args[3], the working directory, is handed to the session manager.
        var manager = new SessionManager(new ServiceSessionConfiguration(args[0], uint.Parse(args[1])), args[3]);
        // The using block disposes the session on every way out of it, including the early return
        // 1 below.
        using (IServerSession session = manager.CreateSession())
        {
            Console.WriteLine("connected: {0}", session.IsConnected);
            IProjectExploreServiceAccessor explore = session.CreateProjectExploreServiceAccessor();
            // ToArray takes the list once, so printing and the name search below see the same
            // projects.
            IProjectDefinition[] projects = explore.GetProjectList().Projects.ToArray();
            foreach (IProjectDefinition project in projects)
            {
                Console.WriteLine("project: {0} {1} {2}", project.Name, project.ProjectId, project.RepositoryUri);
            }

            // Matching is exact and case-sensitive; if two projects share the name, the first in
            // the returned order is opened.
            IProjectDefinition chosen = projects.FirstOrDefault(p => p.Name == args[2]);
            if (chosen == null)
            {
                Console.Error.WriteLine("no project named {0}", args[2]);
                return 1;
            }

            IServiceAccessorManager accessors = session.CreateServiceAccessorManager(chosen);
            // Each of these lines prints True or False for whether the manager returned an
            // accessor of that type.
            Console.WriteLine("revision: {0}", accessors.GetServiceAccessor<IRevisionServiceAccessor>() != null);
            Console.WriteLine("browse: {0}", accessors.GetServiceAccessor<IBrowseServiceAccessor>() != null);
            Console.WriteLine("engineered: {0}", accessors.GetServiceAccessor<IEngineeredServiceAccessor>() != null);
            Console.WriteLine("mastered: {0}", accessors.GetServiceAccessor<IMasteredServiceAccessor>() != null);
            Console.WriteLine("file sync: {0}", accessors.GetServiceAccessor<IFileSyncServiceAccessor>() != null);
            ILoginUserInfo user = explore.GetLoginUserInfo(chosen.ProjectId);
            Console.WriteLine("user: {0}, roles: {1}", user.Name, string.Join(", ", user.AssignedRoles.Select(r => r.Name)));
        }
        return 0;
    }
}
