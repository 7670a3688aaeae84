/*
 * Bundles the server address and port, the service that sends requests, and the publisher that
 * hands back replies.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    internal interface IRevisionCommunicationServiceBroker
    {
        string RemoteAddress { get; }

        uint RemotePort { get; }

        IRevisionCommunicationService Sender { get; }

        IDataReceiveEventPublisher Publisher { get; }
    }
}
