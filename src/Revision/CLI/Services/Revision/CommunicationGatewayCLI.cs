using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision
{
    /// <summary>Which channel a gateway carries svn's connections to.</summary>
    public enum CommunicationGatewayTypeCLI
    {
        RevisionService,
    }

    /// <summary>svn opens a connection to scheme://host:port/path; the handler answers its id.</summary>
    public delegate CommunicatorIdCLI OpenEventHandlerCLI(string scheme, string host, ushort port, string path);

    /// <summary>svn closes a connection.</summary>
    public delegate void CloseEventHandlerCLI(CommunicatorIdCLI id);

    /// <summary>svn reads at most maxSize bytes from a connection; an empty answer is its end.</summary>
    public delegate byte[] ReceiveDataEventHandlerCLI(CommunicatorIdCLI id, int maxSize);

    /// <summary>svn writes bytes to a connection.</summary>
    public delegate void SendDataEventHandlerCLI(CommunicatorIdCLI id, byte[] buffer);

    /// <summary>svn changes the timeout of a connection.</summary>
    public delegate void ChangeTimeoutEventHandlerCLI(CommunicatorIdCLI id, long interval);

    /// <summary>The events by which svn's network layer reaches the channel code.</summary>
    public interface ICommunicationGatewayEventHandlerCLI
    {
        event OpenEventHandlerCLI OnOpen;

        event CloseEventHandlerCLI OnClose;

        event ReceiveDataEventHandlerCLI OnReceiveData;

        event SendDataEventHandlerCLI OnSendData;

        event ChangeTimeoutEventHandlerCLI OnChangeTimeout;
    }

    /// <summary>
    /// The gateway between svn's network layer and the handlers the channel code registers:
    /// RevisionServiceAccessorCLI raises these events for each connection svn makes.
    /// </summary>
    public class CommunicationGatewayCLI : ICommunicationGatewayEventHandlerCLI
    {
        public CommunicationGatewayCLI(CommunicationGatewayTypeCLI type)
        {
            this.Type = type;
        }

        public event OpenEventHandlerCLI OnOpen;

        public event CloseEventHandlerCLI OnClose;

        public event ReceiveDataEventHandlerCLI OnReceiveData;

        public event SendDataEventHandlerCLI OnSendData;

        public event ChangeTimeoutEventHandlerCLI OnChangeTimeout;

        public CommunicationGatewayTypeCLI Type { get; private set; }

        internal CommunicatorIdCLI Open(string scheme, string host, ushort port, string path)
        {
            return Handler(this.OnOpen)(scheme, host, port, path);
        }

        internal void Close(CommunicatorIdCLI id)
        {
            Handler(this.OnClose)(id);
        }

        internal byte[] ReceiveData(CommunicatorIdCLI id, int maxSize)
        {
            return Handler(this.OnReceiveData)(id, maxSize);
        }

        internal void SendData(CommunicatorIdCLI id, byte[] buffer)
        {
            Handler(this.OnSendData)(id, buffer);
        }

        internal void ChangeTimeout(CommunicatorIdCLI id, long interval)
        {
            var handler = this.OnChangeTimeout;
            if (handler != null)
            {
                handler(id, interval);
            }
        }

        private static T Handler<T>(T handler) where T : class
        {
            if (handler == null)
            {
                throw new CommunicationException("No handler is registered for the svn connection.");
            }
            return handler;
        }
    }

    /// <summary>svn's commit reached close-edit: the changes are all sent.</summary>
    public delegate void CloseEditEventHandlerCLI();

    /// <summary>The commit events of svn's network layer.</summary>
    public interface ICommitEventGatewayEventHandlerCLI
    {
        event CloseEditEventHandlerCLI OnCloseEdit;
    }

    /// <summary>Raises the commit events RevisionServiceAccessorCLI sees in svn's protocol.</summary>
    public class CommitEventGatewayCLI : ICommitEventGatewayEventHandlerCLI
    {
        public event CloseEditEventHandlerCLI OnCloseEdit;

        internal void CloseEdit()
        {
            var handler = this.OnCloseEdit;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
