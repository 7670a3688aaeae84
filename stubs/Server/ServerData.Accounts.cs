// Stand-in for the engineering server (see EngineeringServer.cs): users, roles and project members.
//   DIR/users.txt                          account|description                  (one user a line)
//   DIR/functions.txt                      id|category|name                     (the access-controlled functions)
//   DIR/roles.txt                          name|description|userDefined|id,id   (the functions a role may use)
//   DIR/projects/<project id>/members.txt  account|role,role                    (the project's users)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class ServerData
    {
        public void AddUser(string account, string description)
        {
            File.AppendAllText(Path.Combine(this.Root, "users.txt"), account + "|" + description + Environment.NewLine);
        }

        public void AddFunction(int id, string category, string name)
        {
            File.AppendAllText(Path.Combine(this.Root, "functions.txt"), string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}{3}", id, category, name, Environment.NewLine));
        }

        public void AddRole(string name, string description, bool userDefined, params int[] functionIds)
        {
            File.AppendAllText(Path.Combine(this.Root, "roles.txt"), string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}{4}", name, description, userDefined, string.Join(",", functionIds), Environment.NewLine));
        }

        public void AddMember(Guid project, string account, params string[] roles)
        {
            File.AppendAllText(Path.Combine(this.ProjectFolder(project), "members.txt"), account + "|" + string.Join(",", roles) + Environment.NewLine);
        }

        /// <summary>The users by account, with their descriptions.</summary>
        public IDictionary<string, string> Users()
        {
            return Records(Path.Combine(this.Root, "users.txt")).ToDictionary(r => r[0], r => r[1], StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The functions: id, category, name.</summary>
        public IList<string[]> Functions()
        {
            return Records(Path.Combine(this.Root, "functions.txt"));
        }

        /// <summary>The roles: name, description, user defined, function ids.</summary>
        public IList<string[]> Roles()
        {
            return Records(Path.Combine(this.Root, "roles.txt"));
        }

        /// <summary>The project's members by account, with the names of their roles.</summary>
        public IDictionary<string, string[]> Members(Guid project)
        {
            return Records(Path.Combine(this.ProjectFolder(project), "members.txt"))
                .ToDictionary(r => r[0], r => r[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
        }

        private static IList<string[]> Records(string file)
        {
            if (!File.Exists(file))
            {
                return new List<string[]>();
            }
            return File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => l.Split('|')).ToList();
        }
    }
}
