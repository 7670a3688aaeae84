namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// The revision channel as the svn tunnel sees it: where it is connected, how requests are
    /// sent and where replies are published.
    /// </summary>
    internal interface IRevisionCommunicationServiceBroker
    {
    }
}
