/*
 * Service contract that authenticates against a project and checks version compatibility, with
 * each answer in an out flag beside a ServiceResult.
 */
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater
{
    [ServiceContract]
    public interface IUserAuthenticaterService : Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive.ISustainableChannel
    {
        [OperationContract]
        ServiceResult Authenticate(ProjectId pid, out bool authenticateResult);

        [OperationContract]
        ServiceResult CheckCompatibility(AccessLibVersion accessLibVersion, ProductVersion productVersion, out bool checkResult);
    }

    public interface IUserAuthenticaterServiceAccessor
    {
        bool Authenticate(ProjectId pid);
    }
}
