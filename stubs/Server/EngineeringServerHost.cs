// Stand-in for the engineering server (see EngineeringServer.cs): one ServiceHost on
// 127.0.0.1:PORT whose service class implements every contract; each endpoint is added with the
// same binding and listen URI, and Mono dispatches by address.
using System;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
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
            Binding binding = BindingWithoutTransactionFlow.Create(netTcp);

            this.host = new ServiceHost(typeof(EngineeringServer), listenUri);
            EngineeringServer.AddEndpoints(this.host, binding, listenUri);
            // Each operation serializes with its known types, as the library's channels do (Mono).
            foreach (var endpoint in this.host.Description.Endpoints)
            {
                KnownTypesSerializerOperationBehavior.Apply(endpoint.Contract);
            }
            this.host.Description.Behaviors.Add(new ErrorLog());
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
