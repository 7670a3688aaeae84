// Stand-in for the engineering server (see EngineeringServer.cs): writes every error of the
// service's dispatcher to standard error (a reply that cannot be sent would otherwise leave the
// client waiting until its timeout).
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    internal sealed class ErrorLog : IServiceBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
            {
                dispatcher.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error)
        {
            Console.Error.WriteLine("server error: " + error);
            string file = Environment.GetEnvironmentVariable("STANDIN_ERROR_LOG");
            if (!string.IsNullOrEmpty(file))
            {
                System.IO.File.AppendAllText(file, error + Environment.NewLine);
            }
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
        }
    }
}
