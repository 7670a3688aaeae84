using System;
using System.IO;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>The outcome of a transfer on the revision communication channel.</summary>
    public enum CommunicationResult
    {
        Succeeded,
        Faulted,
    }

    internal delegate void RecevieDataEventHandler(object sender, RecevieDataEventArgs e);

    /// <summary>Hands the replies of the server to the subscriber of each communicator.</summary>
    internal interface IDataReceiveEventPublisher
    {
        void Subscribe(CommunicatorIdCLI id, RecevieDataEventHandler eventHandler);

        void Unsubscribe(CommunicatorIdCLI id);
    }

    /// <summary>The bytes received for one communicator, waiting to be read.</summary>
    public interface IReceivedStreamQueue : IDisposable
    {
        void Enqueue(StreamWithCommunicationResult receivedStream);

        int Count { get; }

        byte[] PeekOrDequeue(int maxSize, TimeSpan tspan);
    }

    /// <summary>One svn connection carried through the revision communication channel.</summary>
    internal interface ISvnSubcommand : IDisposable
    {
        void Open(string scheme, string host, ushort port, string path);

        void Close();

        byte[] Receive(int maxSize);

        void Send(byte[] buffer);
    }

    /// <summary>
    /// The revision communication service: the svn protocol of one connection (the communicator
    /// id in the message header) goes to the server by Request and comes back by the callback's Reply.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IRevisionCommunicationServiceCallback))]
    public interface IRevisionCommunicationService : ISustainableChannel, ICommunicationObject
    {
        [OperationContract]
        void Start(string path);

        [OperationContract]
        void Request(Stream stream);

        [OperationContract]
        void End();

        [OperationContract]
        ServiceResult GetSessionId(out SessionId sessionId);
    }

    /// <summary>The replies of the revision communication service.</summary>
    public interface IRevisionCommunicationServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void Reply(CommunicatorIdCLI id, byte[] data);

        [OperationContract(IsOneWay = true)]
        void CanCallback();
    }

    /// <summary>The client side of the revision communication channel.</summary>
    internal interface IRevisionCommunicationServiceChannel : IDisposable
    {
        void Open();

        SessionId GetSessionId();
    }
}
