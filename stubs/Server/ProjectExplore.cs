// Stand-in for the engineering server (see EngineeringServer.cs): the ProjectExplore service,
// answering from the projects (their definitions, ServerData.cs), users and roles of its data
// folder (ServerData.Accounts.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IProjectExploreService
    {
        static partial void AddProjectExploreEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IProjectExploreService), binding, "ProjectExplore", listenUri);
        }

        /// <summary>The projects the user is a member of.</summary>
        public ServiceResult GetProjectList(out IProjectListCache projectList)
        {
            projectList = null;
            string account;
            ServiceResult refused = KnownUser(out account);
            if (refused != null)
            {
                return refused;
            }

            var projects = new List<IProjectDefinitionCache>();
            foreach (var project in Data.Projects().Where(p => Data.Members(p.Key).ContainsKey(account)))
            {
                string[] definition = Data.Definition(project.Key);
                projects.Add(new ProjectDefinitionCache(
                    new ProjectId(project.Key), new ProjectSerialNumber(long.Parse(definition[1], CultureInfo.InvariantCulture)), project.Value, definition[2], bool.Parse(definition[3]),
                    Data.RepositoryRelativePath(project.Key), new AccountInfo(definition[0]), UtcDate(definition[4]), UtcDate(definition[5])));
            }
            projectList = new ProjectListCache(projects, 0);
            return new ServiceResult();
        }

        /// <summary>The roles with the project's users that hold each.</summary>
        public ServiceResult GetRoleInfoList(ProjectId projectId, out IRoleInfoList roleInfoList)
        {
            roleInfoList = null;
            string account;
            ServiceResult refused = KnownUser(out account) ?? KnownProject(projectId);
            if (refused != null)
            {
                return refused;
            }

            IDictionary<string, string> users = Data.Users();
            IDictionary<string, string[]> members = Data.Members(projectId.Id);
            var role2Users = new Dictionary<IRoleInfo, IEnumerable<IUserInfo>>();
            foreach (string[] role in Data.Roles())
            {
                role2Users[ToRoleInfo(role)] = members.Where(m => m.Value.Contains(role[0]))
                    .Select(m => (IUserInfo)new UserInfo(m.Key, users.ContainsKey(m.Key) ? users[m.Key] : string.Empty)).ToList();
            }
            roleInfoList = new RoleInfoList(role2Users);
            return new ServiceResult();
        }

        /// <summary>The user's roles in the project and the functions those roles may use.</summary>
        public ServiceResult GetLoginUserInfo(ProjectId projectId, AccessLibVersion accessLibVersion, out ILoginUserInfo loginUserInfo)
        {
            loginUserInfo = null;
            string account;
            ServiceResult refused = KnownUser(out account) ?? KnownProject(projectId);
            if (refused != null)
            {
                return refused;
            }

            string[] roleNames;
            if (!Data.Members(projectId.Id).TryGetValue(account, out roleNames))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "{0} is not a member of the project.", account);
            }

            var roles = Data.Roles().Where(r => roleNames.Contains(r[0])).ToList();
            var allowed = new HashSet<string>(roles.SelectMany(r => r[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)));
            var types = new Dictionary<AccessControlFunctionId, IFunctionType>();
            var rights = new Dictionary<AccessControlFunctionId, bool>();
            foreach (string[] function in Data.Functions())
            {
                var id = new AccessControlFunctionId(int.Parse(function[0], CultureInfo.InvariantCulture));
                types[id] = new FunctionType(id, function[1], function[2]);
                rights[id] = allowed.Contains(function[0]);
            }
            loginUserInfo = new LoginUserInfo(account, Data.Users()[account], roles.Select(ToRoleInfo).ToList(), new FunctionAccessRight(types, rights));
            return new ServiceResult();
        }

        private static DateTime UtcDate(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        private static IRoleInfo ToRoleInfo(string[] role)
        {
            return new RoleInfo(role[0], role[1], bool.Parse(role[2]));
        }

        /// <summary>Null when the request's user is one of the server's users; else the refusal.</summary>
        internal static ServiceResult KnownUser(out string account)
        {
            AccountInfo info = CurrentAccount();
            account = info == null ? null : info.Account;
            if (account == null)
            {
                return NoAccountResult();
            }
            if (!Data.Users().ContainsKey(account))
            {
                return ServiceResult.Error(ErrorCodeDetailServerSecurity.LoginUserDeleted, "{0} is not a user of this server.", account);
            }
            return null;
        }

        /// <summary>Null when the project exists; else the refusal.</summary>
        internal static ServiceResult KnownProject(ProjectId projectId)
        {
            if (projectId == null || !Data.HasProject(projectId.Id))
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.ProjectIsNotFound, "The project is not found.");
            }
            return null;
        }
    }
}
