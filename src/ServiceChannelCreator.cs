/*
 * Builds WCF client channels to the server over TCP, and to local services over a named pipe. Each
 * channel is returned in a holder together with the factory that made it. The public overloads
 * only fill in defaults, such as the configured impersonation level and SendTimeout, and then pass
 * down to a few private builders. Each builder follows the same order: create the factory with a
 * binding, set Windows impersonation, add behaviors where used, then set binding, contract type,
 * serializer settings and address, and only then call CreateChannel. The static Scheme field
 * supplies the URI scheme for every TCP endpoint.
 */
using System;
using System.Globalization;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Security.Principal;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public static class ServiceChannelCreator
    {
        /// <summary>
        /// Shared by all TCP paths. The private one-way builders take the scheme as a parameter,
        /// but every caller in this class passes this field.
        /// </summary>
        private static string Scheme = ServerDefinition.TcpScheme;

        /// <summary>
        /// Uses ServerDefinition.WCFSetting.DefaultImpersonationLevel and otherwise behaves like
        /// the next overload.
        /// </summary>
        public static ChannelFactoryHolder<TChannel> CreateTcpChannel<TChannel>(
            string host,
            uint port,
            string serviceName,
            AccountInfo accountInfo,
            ProductVersions productVersions)
        {
            return ServiceChannelCreator.CreateTcpChannel<TChannel>(
                host,
                port,
                serviceName,
                accountInfo,
                productVersions,
                ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        public static ChannelFactoryHolder<TChannel> CreateTcpChannel<TChannel>(
            string host, 
            uint port, 
            string serviceName, 
            AccountInfo accountInfo, 
            ProductVersions productVersions,
            TokenImpersonationLevel impersonationLevel)
        {
            // The operation timeout is set after the channel exists, because it is a property of
            // the channel proxy, not of the factory. It uses SendTimeout, the same value the
            // binding carries.
            ChannelFactoryHolder<TChannel> channelFactoryHolder = ServiceChannelCreator.CreateTcpChannelByName<TChannel>(ServiceChannelCreator.Scheme, host, port, serviceName, accountInfo, productVersions, impersonationLevel);
            ServiceChannelCreator.SetOperationTimeout<TChannel>(channelFactoryHolder.Channel, ServerDefinition.WCFSetting.SendTimeout);
            return channelFactoryHolder;
        }

        public static ChannelFactoryHolder<TChannel> CreateTcpChannel<TChannel>(
            string host, 
            uint port, 
            string serviceName, 
            UserCredential userCredential,
            ProductVersions productVersions)
        {
            // This overload takes no impersonation level; the private builder it calls fills in
            // the default level.
            ChannelFactoryHolder<TChannel> channelFactoryHolder = ServiceChannelCreator.CreateTcpChannelByName<TChannel>(ServiceChannelCreator.Scheme, host, port, serviceName, userCredential, productVersions);
            ServiceChannelCreator.SetOperationTimeout<TChannel>(channelFactoryHolder.Channel, ServerDefinition.WCFSetting.SendTimeout);
            return channelFactoryHolder;
        }

        public static ChannelFactoryHolder<TChannel> CreateTcpChannel<TChannel>(
            string host,
            uint port,
            string serviceName,
            UserCredential userCredential,
            ProductVersions productVersions,
            TokenImpersonationLevel impersonationLevel)
        {
            // Same flow as the AccountInfo overload, except that the builder also sets explicit
            // Windows credentials taken from userCredential.
            ChannelFactoryHolder<TChannel> channelFactoryHolder = ServiceChannelCreator.CreateTcpChannelByName<TChannel>(ServiceChannelCreator.Scheme, host, port, serviceName, userCredential, productVersions, impersonationLevel);
            ServiceChannelCreator.SetOperationTimeout<TChannel>(channelFactoryHolder.Channel, ServerDefinition.WCFSetting.SendTimeout);
            return channelFactoryHolder;
        }

        /// <summary>
        /// First of a chain of duplex overloads. This one adds the default impersonation level, the
        /// next adds SendTimeout as the operation timeout, and the one after that turns the service
        /// enum into its name.
        /// </summary>
        public static DuplexChannelFactoryHolder<TChannel> CreateTcpDuplexChannel<TChannel>(
            object callbackObject, 
            string host, 
            uint port, 
            ServerDefinition.Services service)
        {
            return ServiceChannelCreator.CreateTcpDuplexChannel<TChannel>(
                callbackObject,
                host,
                port,
                service,
                ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        public static DuplexChannelFactoryHolder<TChannel> CreateTcpDuplexChannel<TChannel>(
            object callbackObject,
            string host,
            uint port,
            ServerDefinition.Services service,
            TokenImpersonationLevel impersonationLevel)
        {
            return ServiceChannelCreator.CreateTcpDuplexChannel<TChannel>(
                callbackObject,
                host,
                port,
                service,
                impersonationLevel,
                ServerDefinition.WCFSetting.SendTimeout);
        }

        public static DuplexChannelFactoryHolder<TChannel> CreateTcpDuplexChannel<TChannel>(
            object callbackObject,
            string host,
            uint port,
            ServerDefinition.Services service,
            TokenImpersonationLevel impersonationLevel,
            TimeSpan operationTimeout)
        {
            return CreateTcpDuplexChannel<TChannel>(
                callbackObject,
                host,
                port,
                service.ToString(),
                impersonationLevel,
                operationTimeout);
        }

        /// <summary>
        /// For callers that hold the service name as a string rather than a
        /// ServerDefinition.Services value. The default impersonation level is used.
        /// </summary>
        public static DuplexChannelFactoryHolder<TChannel> CreateTcpDuplexChannel<TChannel>(
            object callbackObject,
            string host,
            uint port,
            string serviceName,
            TimeSpan operationTimeout)
        {
            return CreateTcpDuplexChannel<TChannel>(
                callbackObject,
                host,
                port,
                serviceName,
                ServerDefinition.WCFSetting.DefaultImpersonationLevel,
                operationTimeout);
        }

        private static DuplexChannelFactoryHolder<TChannel> CreateTcpDuplexChannel<TChannel>(
            object callbackObject,
            string host,
            uint port,
            string serviceName,
            TokenImpersonationLevel impersonationLevel,
            TimeSpan operationTimeout)
        {
            // The callback object takes the server's calls on this two-way channel. Unlike the
            // one-way TCP path, no version or account message inspector is added here.
            // Made with its binding: a factory made without one has no endpoint yet under Mono.
            DuplexChannelFactory<TChannel> factory = new DuplexChannelFactory<TChannel>(callbackObject, CreateNetTcpBinding());
            factory.Credentials.Windows.AllowedImpersonationLevel = impersonationLevel;
            // InvariantCulture keeps the formatting of the port number independent of the current
            // thread culture.
            Uri endpointUri = new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}", Scheme, host, port, serviceName));
            // A second binding instance with the same settings replaces the one that was passed to
            // the constructor.
            factory.Endpoint.Binding = CreateNetTcpBinding();
            factory.Endpoint.Contract.ContractType = typeof(TChannel);
            // Applied after the contract type is assigned and before CreateChannel. This duplex
            // TCP path does not raise MaxItemsInObjectGraph, unlike the pipe builder and the
            // one-way TCP builders.
            KnownTypesSerializerOperationBehavior.Apply(factory.Endpoint.Contract);
            factory.Endpoint.Address = new EndpointAddress(endpointUri);
            TChannel channel = factory.CreateChannel();
            // Unlike the one-way TCP builders, the timeout here comes from the caller. This lets
            // the duplex overload that takes operationTimeout differ from SendTimeout.
            SetOperationTimeout<TChannel>(channel, operationTimeout);
            return new DuplexChannelFactoryHolder<TChannel>(factory, channel);
        }

        /// <summary>
        /// Local-only duplex channel. The address is fixed to localhost and the pipe binding uses
        /// NetNamedPipeSecurityMode.None. Neither impersonation nor the custom message inspector is
        /// configured.
        /// </summary>
        public static DuplexChannelFactoryHolder<TChannel> CreatePipeDuplexChannel<TChannel>(
            object callbackObject, 
            ServerDefinition.Services service)
        {
            // Made with its binding: a factory made without one has no endpoint yet under Mono.
            DuplexChannelFactory<TChannel> factory = new DuplexChannelFactory<TChannel>(callbackObject, CreateNetNamedPipeBinding(NetNamedPipeSecurityMode.None));
            Uri endpointUri = new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://localhost/{1}", ServerDefinition.PipeScheme, service.ToString()));
            factory.Endpoint.Binding = CreateNetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            factory.Endpoint.Contract.ContractType = typeof(TChannel);
            KnownTypesSerializerOperationBehavior.Apply(factory.Endpoint.Contract);
            // Raises the object-graph limit on each operation that uses DataContractSerializer, as
            // the one-way TCP builders do.
            SetMaxItemsInObjectGraphValue(factory.Endpoint.Contract.Operations);
            factory.Endpoint.Address = new EndpointAddress(endpointUri);
            TChannel channel = factory.CreateChannel();
            // The operation timeout is fixed to SendTimeout, because this path has no timeout
            // parameter.
            ServiceChannelCreator.SetOperationTimeout<TChannel>(channel, ServerDefinition.WCFSetting.SendTimeout);
            return new DuplexChannelFactoryHolder<TChannel>(factory, channel);
        }

        /// <summary>
        /// Fills in the default impersonation level for the AccountInfo builder.
        /// </summary>
        private static ChannelFactoryHolder<TChannel> CreateTcpChannelByName<TChannel>(
            string scheme,
            string host,
            uint port,
            string serviceName,
            AccountInfo accountInfo,
            ProductVersions productVersions)
        {
            return ServiceChannelCreator.CreateTcpChannelByName<TChannel>(
                scheme,
                host,
                port,
                serviceName,
                accountInfo,
                productVersions,
                ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        private static ChannelFactoryHolder<TChannel> CreateTcpChannelByName<TChannel>(
            string scheme,
            string host,
            uint port,
            string serviceName,
            AccountInfo accountInfo,
            ProductVersions productVersions,
            TokenImpersonationLevel impersonationLevel)
        {
            // This factory is created with no configuration, so binding, contract and address must
            // all be set before CreateChannel. Behaviors also have to be added before the channel
            // is created for them to take effect.
            // Made with its binding: a factory made without one has no endpoint yet under Mono.
            ChannelFactory<TChannel> factory = new ChannelFactory<TChannel>(CreateNetTcpBinding());
            // Limits how far the service may impersonate the calling Windows identity. The default
            // level comes from ServerDefinition.WCFSetting.
            factory.Credentials.Windows.AllowedImpersonationLevel = impersonationLevel;
            // Adds the endpoint behavior that holds the account and product-version inspector. It
            // must be in the endpoint's behavior list before CreateChannel, which is when WCF
            // applies endpoint behaviors.
            AddCustomBehevior(accountInfo, productVersions, factory);
            Uri endpointUri = new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}", scheme, host, port, serviceName));
            factory.Endpoint.Binding = CreateNetTcpBinding();
            factory.Endpoint.Contract.ContractType = typeof(TChannel);
            KnownTypesSerializerOperationBehavior.Apply(factory.Endpoint.Contract);
            // Runs after the contract type is set, so it walks the operations of that contract's
            // description.
            SetMaxItemsInObjectGraphValue(factory.Endpoint.Contract.Operations);
            factory.Endpoint.Address = new EndpointAddress(endpointUri);
            TChannel channel = factory.CreateChannel();
            return new ChannelFactoryHolder<TChannel>(factory, channel);
        }

        /// <summary>
        /// Fills in the default impersonation level for the UserCredential builder.
        /// </summary>
        private static ChannelFactoryHolder<TChannel> CreateTcpChannelByName<TChannel>(
            string scheme,
            string host,
            uint port,
            string serviceName,
            UserCredential userCredential,
            ProductVersions productVersions)
        {
            return ServiceChannelCreator.CreateTcpChannelByName<TChannel>(
                scheme,
                host,
                port,
                serviceName,
                userCredential,
                productVersions,
                ServerDefinition.WCFSetting.DefaultImpersonationLevel);
        }

        private static ChannelFactoryHolder<TChannel> CreateTcpChannelByName<TChannel>(
            string scheme,
            string host,
            uint port,
            string serviceName,
            UserCredential userCredential,
            ProductVersions productVersions,
            TokenImpersonationLevel impersonationLevel)
        {
            // Made with its binding: a factory made without one has no endpoint yet under Mono.
            ChannelFactory<TChannel> factory = new ChannelFactory<TChannel>(CreateNetTcpBinding());
            factory.Credentials.Windows.AllowedImpersonationLevel = impersonationLevel;
            // The inspector receives account info built from the same credential that is used for
            // the Windows login below.
            AddCustomBehevior(userCredential.CreateAccountInfo(), productVersions, factory);
            // The explicit user name, password and domain replace the current process identity for
            // Windows authentication on this factory.
            factory.Credentials.Windows.ClientCredential = new NetworkCredential(userCredential.UserName, userCredential.Password, userCredential.Domain);
            Uri endpointUri = new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}", scheme, host, port, serviceName));
            factory.Endpoint.Binding = CreateNetTcpBinding();
            factory.Endpoint.Contract.ContractType = typeof(TChannel);
            KnownTypesSerializerOperationBehavior.Apply(factory.Endpoint.Contract);
            SetMaxItemsInObjectGraphValue(factory.Endpoint.Contract.Operations);
            factory.Endpoint.Address = new EndpointAddress(endpointUri);
            TChannel channel = factory.CreateChannel();
            return new ChannelFactoryHolder<TChannel>(factory, channel);
        }

        /// <summary>
        /// MaxReceivedMessageSize gets the same value as MaxBufferSize. In NetTcpBinding's default
        /// buffered transfer mode, WCF rejects a binding where the two differ.
        /// </summary>
        private static Binding CreateNetTcpBinding()
        {
            NetTcpBinding binding = new NetTcpBinding();
            binding.MaxBufferSize             = ServerDefinition.WCFSetting.MaxBufferSize;
            binding.MaxReceivedMessageSize    = ServerDefinition.WCFSetting.MaxBufferSize;
            binding.OpenTimeout               = ServerDefinition.WCFSetting.OpenTimeout;
            binding.CloseTimeout              = ServerDefinition.WCFSetting.CloseTimeout;
            binding.SendTimeout               = ServerDefinition.WCFSetting.SendTimeout;
            binding.ReceiveTimeout            = ServerDefinition.WCFSetting.ReceiveTimeout;
            // The configured NetTcpBinding is passed through BindingWithoutTransactionFlow.Create,
            // so callers receive a general Binding rather than the NetTcpBinding itself.
            return BindingWithoutTransactionFlow.Create(binding);
        }

        /// <summary>
        /// Uses the same size limits and timeouts as the TCP binding. The pipe binding is returned
        /// as is, with the security mode chosen by the caller.
        /// </summary>
        private static NetNamedPipeBinding CreateNetNamedPipeBinding(NetNamedPipeSecurityMode securityMode)
        {
            NetNamedPipeBinding binding = new NetNamedPipeBinding(securityMode);
            binding.MaxBufferSize = ServerDefinition.WCFSetting.MaxBufferSize;
            binding.MaxReceivedMessageSize = ServerDefinition.WCFSetting.MaxBufferSize;
            binding.OpenTimeout = ServerDefinition.WCFSetting.OpenTimeout;
            binding.CloseTimeout = ServerDefinition.WCFSetting.CloseTimeout;
            binding.SendTimeout = ServerDefinition.WCFSetting.SendTimeout;
            binding.ReceiveTimeout = ServerDefinition.WCFSetting.ReceiveTimeout;
            return binding;
        }

        /// <summary>
        /// Proxies made by CreateChannel implement IContextChannel, whose OperationTimeout limits
        /// each call made on the proxy. A null channel is skipped rather than causing an exception.
        /// </summary>
        private static void SetOperationTimeout<TChannel>(TChannel channel, TimeSpan operationTimeout)
        {
            if (channel == null)
            {
                return;
            }
            (channel as IContextChannel).OperationTimeout = operationTimeout;
        }

        /// <summary>
        /// The serializer's MaxItemsInObjectGraph caps how many objects one message may hold;
        /// setting it to int.MaxValue lifts that cap. Operations without a
        /// DataContractSerializerOperationBehavior are left untouched.
        /// </summary>
        private static void SetMaxItemsInObjectGraphValue(OperationDescriptionCollection operationDescriptions)
        {
            foreach (OperationDescription description in operationDescriptions)
            {
                DataContractSerializerOperationBehavior behavior = description.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (behavior != null)
                {
                    behavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Each factory gets its own behavior and inspector instance, holding the account info and
        /// product versions from this call.
        /// </summary>
        private static void AddCustomBehevior<TChannel>(AccountInfo accountInfo, ProductVersions productVersions, ChannelFactory<TChannel> factory)
        {
            CustomEndpointBehavior customEndpointBehavior = new CustomEndpointBehavior();
            customEndpointBehavior.CustomMessageInspectors.Add(new CustomClientMessageInspector(accountInfo, productVersions));

            factory.Endpoint.Behaviors.Add(customEndpointBehavior);
        }
    }
}
