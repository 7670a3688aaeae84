// Stand-in for the engineering server (see EngineeringServer.cs): one ServiceHost on
// 127.0.0.1:PORT whose service class implements every contract; each endpoint is added with the
// same binding and listen URI, and Mono dispatches by address.
using System;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public sealed class EngineeringServerHost : IDisposable
    {
        private readonly ServiceHost host;

        public EngineeringServerHost(int port, ServerData data)
        {
            EngineeringServer.Data = data;
            var listenUri = new Uri(string.Format(CultureInfo.InvariantCulture, "net.tcp://127.0.0.1:{0}/", port));
            var netTcp = new NetTcpBinding();
            netTcp.MaxBufferSize = int.MaxValue;
            netTcp.MaxReceivedMessageSize = int.MaxValue;
            netTcp.ReceiveTimeout = TimeSpan.FromHours(1);
            // The library's quotas: a Revision Request carries svn's bytes in one element, often
            // over the default 8 KB.
            netTcp.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            Binding binding = BindingWithoutTransactionFlow.Create(netTcp);

            this.host = new ServiceHost(typeof(EngineeringServer), listenUri);
            EngineeringServer.AddEndpoints(this.host, binding, listenUri);
            // Each operation serializes with its known types, as the library's channels do (Mono).
            foreach (var endpoint in this.host.Description.Endpoints)
            {
                KnownTypesSerializerOperationBehavior.Apply(endpoint.Contract);
            }
            this.host.Description.Behaviors.Add(new ErrorLog());
            // Each session opens 8 sessionful channels: several users at once need more than
            // Mono's default of 10 sessions.
            this.host.Description.Behaviors.Add(new ServiceThrottlingBehavior
            {
                MaxConcurrentSessions = ServerDefinition.WCFSetting.MaxConcurrentSessions,
                MaxConcurrentCalls = ServerDefinition.WCFSetting.MaxConcurrentSessions,
                MaxConcurrentInstances = ServerDefinition.WCFSetting.MaxConcurrentSessions,
            });
            this.host.Open();
        }

        public void Dispose()
        {
            try
            {
                this.host.Close(TimeSpan.FromSeconds(5));
            }
            catch (CommunicationException)
            {
                this.host.Abort();
            }
            catch (TimeoutException)
            {
                this.host.Abort();
            }
            EngineeringServer.CloseSessions();
        }
    }
}
