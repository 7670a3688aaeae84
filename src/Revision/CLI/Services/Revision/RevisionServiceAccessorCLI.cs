using System;
using System.Text;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision
{
    /// <summary>
    /// The bridge between svn's network layer and the channel code: Setup makes the svn client
    /// (SharpSvn) carry every connection to a DefinitionsCLI.Scheme repository through the
    /// gateways' handlers instead of a socket of its own.
    /// </summary>
    public static class RevisionServiceAccessorCLI
    {
        public static void Setup(CommunicationGatewayCLI communicationGateway, CommitEventGatewayCLI commitEventGateway)
        {
            if (communicationGateway == null) { throw new ArgumentNullException("communicationGateway"); }
            if (commitEventGateway == null) { throw new ArgumentNullException("commitEventGateway"); }
            SvnTunnel.Handler = new Tunnel(communicationGateway, commitEventGateway);
        }

        /// <summary>svn's connections, each one a communicator of the gateway.</summary>
        private sealed class Tunnel : ISvnTunnel
        {
            // The command by which ra_svn ends a commit's edit: all changes are sent.
            private static readonly byte[] CloseEdit = Encoding.ASCII.GetBytes("( close-edit ( ) )");

            private readonly CommunicationGatewayCLI communicationGateway;
            private readonly CommitEventGatewayCLI commitEventGateway;

            public Tunnel(CommunicationGatewayCLI communicationGateway, CommitEventGatewayCLI commitEventGateway)
            {
                this.communicationGateway = communicationGateway;
                this.commitEventGateway = commitEventGateway;
            }

            public string Scheme
            {
                get { return DefinitionsCLI.Scheme; }
            }

            public object Open(string scheme, string host, ushort port, string path)
            {
                return this.communicationGateway.Open(scheme, host, port, path);
            }

            public void Send(object connection, byte[] data)
            {
                if (Contains(data, CloseEdit))
                {
                    this.commitEventGateway.CloseEdit();
                }
                this.communicationGateway.SendData((CommunicatorIdCLI)connection, data);
            }

            public byte[] Receive(object connection, int maxSize)
            {
                return this.communicationGateway.ReceiveData((CommunicatorIdCLI)connection, maxSize);
            }

            public void Close(object connection)
            {
                this.communicationGateway.Close((CommunicatorIdCLI)connection);
            }

            private static bool Contains(byte[] data, byte[] pattern)
            {
                for (int i = 0; i + pattern.Length <= data.Length; i++)
                {
                    int j = 0;
                    while (j < pattern.Length && data[i + j] == pattern[j])
                    {
                        j++;
                    }
                    if (j == pattern.Length)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
