// Stand-in for the engineering server (see EngineeringServer.cs): the console program.
//   Server.exe --port N --data DIR               serve until standard input closes or a line "quit"
//   Server.exe --data DIR add-project NAME [ID] [--creator ACCOUNT] [--description TEXT] [--frozen true|false]
//                                                add a project with its own svn repository
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string data = null;
            int i = 0;
            for (; i < args.Length && args[i].StartsWith("--", StringComparison.Ordinal); i += 2)
            {
                if (i + 1 >= args.Length) { return Usage(); }
                if (args[i] == "--port") { port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); }
                else if (args[i] == "--data") { data = args[i + 1]; }
                else { return Usage(); }
            }
            if (data == null) { return Usage(); }

            var store = new ServerData(data);
            if (i < args.Length)
            {
                if (args[i] == "add-project" && i + 1 < args.Length)
                {
                    int next = i + 2;
                    Guid id = next < args.Length && !args[next].StartsWith("--", StringComparison.Ordinal) ? Guid.Parse(args[next++]) : Guid.NewGuid();
                    var options = new Dictionary<string, string> { { "--creator", null }, { "--description", string.Empty }, { "--frozen", "false" } };
                    for (; next < args.Length; next += 2)
                    {
                        if (next + 1 >= args.Length || !options.ContainsKey(args[next])) { return Usage(); }
                        options[args[next]] = args[next + 1];
                    }
                    store.AddProject(args[i + 1], id, options["--creator"], options["--description"], bool.Parse(options["--frozen"]));
                    Console.WriteLine(id.ToString("D"));
                    return 0;
                }
                return Usage();
            }
            if (port <= 0) { return Usage(); }

            using (var host = new EngineeringServerHost(port, store))
            {
                Console.WriteLine("listening on net.tcp://127.0.0.1:{0}/", port);
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
            }
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: Server.exe --port N --data DIR | Server.exe --data DIR add-project NAME [ID] [--creator ACCOUNT] [--description TEXT] [--frozen true|false]");
            return 2;
        }
    }
}
