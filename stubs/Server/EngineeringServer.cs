// Stand-in for the engineering server, which this project lacks (a host program that is not
// rebuilt here). One service class implements every contract the library's channels reach; each
// service's operations stand in their own partial file (UserAuthenticater.cs, Browse.cs, ...),
// which also adds its endpoint. It answers only from its data folder (ServerData), never with
// fixed answers.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.PerSession,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        IncludeExceptionDetailInFaults = true)]
    public partial class EngineeringServer
    {
        /// <summary>The data folder the server answers from.</summary>
        internal static ServerData Data { get; set; }

        internal static void AddEndpoints(ServiceHost host, Binding binding, Uri listenUri)
        {
            AddUserAuthenticaterEndpoint(host, binding, listenUri);
            AddProjectExploreEndpoint(host, binding, listenUri);
            AddRevisionEndpoints(host, binding, listenUri);
            AddBrowseEndpoint(host, binding, listenUri);
            AddEngineeredEndpoint(host, binding, listenUri);
            AddMasteredEndpoint(host, binding, listenUri);
            AddFileSyncEndpoint(host, binding, listenUri);
        }

        /// <summary>Ends what the services keep running (the svn processes of the revision service).</summary>
        internal static void CloseSessions()
        {
            CloseRevisionSessions();
        }

        static partial void AddUserAuthenticaterEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddProjectExploreEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddRevisionEndpoints(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddBrowseEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddEngineeredEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddMasteredEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void AddFileSyncEndpoint(ServiceHost host, Binding binding, Uri listenUri);

        static partial void CloseRevisionSessions();

        /// <summary>
        /// The user of the current request, from the AccountInfo header every client channel
        /// carries; null when the request has none.
        /// </summary>
        internal static AccountInfo CurrentAccount()
        {
            return GetHeader<AccountInfo>(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_ACCOUNT_INFO);
        }

        /// <summary>The product versions of the current request's client; null when it sent none.</summary>
        internal static ProductVersions CurrentProductVersions()
        {
            return GetHeader<ProductVersions>(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_PRODUCT_VERSIONS);
        }

        /// <summary>The repository id the current request names in its header; null when none.</summary>
        internal static RepositoryId CurrentRepositoryId()
        {
            return GetHeader<RepositoryId>(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_REPOSITORY_ID);
        }

        internal static T GetHeader<T>(string name) where T : class
        {
            OperationContext context = OperationContext.Current;
            if (context == null)
            {
                return null;
            }
            int index = context.IncomingMessageHeaders.FindHeader(name, CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE);
            return index < 0 ? null : context.IncomingMessageHeaders.GetHeader<T>(index);
        }

        /// <summary>
        /// The error every operation answers when the request names no user: the server does not
        /// know who asks.
        /// </summary>
        internal static ServiceResult NoAccountResult()
        {
            return ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "The request carries no account.");
        }
    }
}
