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
            var binding = new NetTcpBinding();
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReceiveTimeout = TimeSpan.FromHours(1);

            this.host = new ServiceHost(typeof(EngineeringServer), listenUri);
            EngineeringServer.AddEndpoints(this.host, binding, listenUri);
            // Each operation serializes with its known types, as the library's channels do (Mono).
            foreach (var endpoint in this.host.Description.Endpoints)
            {
                KnownTypesSerializerOperationBehavior.Apply(endpoint.Contract);
            }
            this.host.Description.Behaviors.Add(new ErrorLog());
            // Mono leaves a transaction of its own as the thread's ambient one when it opens a host.
            System.Transactions.Transaction ambient = System.Transactions.Transaction.Current;
            this.host.Open();
            System.Transactions.Transaction.Current = ambient;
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
