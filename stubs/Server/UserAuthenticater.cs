// Stand-in for the engineering server (see EngineeringServer.cs): the UserAuthenticater service.
using System;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class EngineeringServer : IUserAuthenticaterService
    {
        static partial void AddUserAuthenticaterEndpoint(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IUserAuthenticaterService), binding, "UserAuthenticater", listenUri);
        }

        public void KeepSession()
        {
        }

        /// <summary>
        /// A client is compatible when its access library is no older than the first supported
        /// one and no newer than the server's own (DIR/server-version.txt, "major.minor.maintenance";
        /// without it, the library's current version).
        /// </summary>
        public ServiceResult CheckCompatibility(AccessLibVersion accessLibVersion, ProductVersion productVersion, out bool checkResult)
        {
            checkResult = false;
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            if (accessLibVersion == null)
            {
                return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessIncompatibleServer, "No access library version.");
            }

            checkResult = accessLibVersion >= AccessLibVersion.FirstAccessLibVersion && accessLibVersion <= ServerVersion();
            return new ServiceResult();
        }

        /// <summary>True when the user is a member of the project.</summary>
        public ServiceResult Authenticate(ProjectId pid, out bool authenticateResult)
        {
            authenticateResult = false;
            string account;
            ServiceResult refused = KnownUser(out account) ?? KnownProject(pid);
            if (refused != null)
            {
                return refused;
            }
            authenticateResult = Data.Members(pid.Id).ContainsKey(account);
            return new ServiceResult();
        }

        private static AccessLibVersion ServerVersion()
        {
            string file = Path.Combine(Data.Root, "server-version.txt");
            if (!File.Exists(file))
            {
                return AccessLibVersion.CurrentAccessLibVersion;
            }
            string[] parts = File.ReadAllText(file).Trim().Split('.');
            return new AccessLibVersion(
                int.Parse(parts[0], CultureInfo.InvariantCulture),
                int.Parse(parts[1], CultureInfo.InvariantCulture),
                int.Parse(parts[2], CultureInfo.InvariantCulture),
                string.Empty);
        }
    }
}
