/*
 * Process-wide singleton that answers a CLI communication gateway's callbacks by routing each
 * logical connection to its own ISvnSubcommand. OnOpen takes the broker stored for the calling
 * thread, checks the requested host and port against it, then allocates an id, registers a
 * SvnSubcommand under it and opens it. OnSendData and OnReceiveData later look the id up and
 * forward the call, and OnClose removes the entry and disposes it. The id map is guarded by
 * lockObject, while the subcommand calls run outside the lock. Setup must run before gateway
 * events arrive, and Cleanup detaches every handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    internal class RevisionCommunicationEventHandler : IDisposable
    {
        #region Instance
        /// <summary>
        /// Marked volatile so that the unlocked first check in Setup and Cleanup sees writes made
        /// by another thread.
        /// </summary>
        private static volatile RevisionCommunicationEventHandler instance;

        private static object syncRoot = new Object();

        /// <summary>
        /// Double-checked locking: repeated or concurrent calls build one instance, so the gateways
        /// and their registration with the accessor are created once.
        /// </summary>
        public static void Setup()
        {
            if( instance == null )
            {
                lock( syncRoot )
                {
                    if( instance == null )
                    {
                        instance = new RevisionCommunicationEventHandler();
                    }
                }
            }
        }

        /// <summary>
        /// After Cleanup, a later Setup builds a fresh instance with new gateways.
        /// </summary>
        public static void Cleanup()
        {
            if( instance != null )
            {
                lock( syncRoot )
                {
                    if( instance != null )
                    {
                        instance.Dispose();
                        instance = null;
                    }
                }
            }
        }
        #endregion

        private readonly object lockObject = new object();

        readonly ILogger logger;

        private RevisionCommunicationEventHandler()
        {
            logger = LoggerManager.Instance.GetLoggerByObject( this );

            id2SvnSubcommandMap_ = new Dictionary<CommunicatorIdCLI, ISvnSubcommand>();
            lastId_ = new CommunicatorIdCLI( InitialCommunicatorId );

            // Each gateway event is bound to a handler here, and Dispose removes the same set.
            var communicationGateway = new CommunicationGatewayCLI( CommunicationGatewayTypeCLI.RevisionService );
            communicationGateway.OnOpen += OnOpen;
            communicationGateway.OnClose += OnClose;
            communicationGateway.OnReceiveData += OnReceiveData;
            communicationGateway.OnSendData += OnSendData;
            communicationGateway.OnChangeTimeout += OnChangeTimeout;
            communicationGateway_ = communicationGateway;

            var commitEventGateway = new CommitEventGatewayCLI();
            commitEventGateway.OnCloseEdit += OnCommitCloseEdit;
            commitEventGateway_ = commitEventGateway;

            // Hands both gateways to the accessor, after which their events reach the handlers
            // below.
            RevisionServiceAccessorCLI.Setup( communicationGateway, commitEventGateway );
        }

        private void OnCommitCloseEdit()
        {
            ThreadDataAccessor.DenyCancelCommit();
            logger.Debug( "Client OnCommitCloseEdit, TID={0}", Thread.CurrentThread.ManagedThreadId );
        }

        private void OnChangeTimeout( CommunicatorIdCLI id, long interval )
        {
            logger.Debug( "Client OnChangeTimeout, {0} interval={1} TID={2}", id, interval, Thread.CurrentThread.ManagedThreadId );
        }

        /// <summary>
        /// Runs when the gateway ends a connection.
        /// </summary>
        private void OnClose( CommunicatorIdCLI id )
        {
            ISvnSubcommand subcommand = null;
            lock( lockObject )
            {
                // The indexer throws KeyNotFoundException for an id that is not registered, for
                // example a second close for the same id.
                subcommand = id2SvnSubcommandMap_[id];
                id2SvnSubcommandMap_.Remove( id );
            }

            // Close and Dispose run after the lock is released, so a slow close does not hold up
            // lookups for other connections.
            subcommand.Close();
            subcommand.Dispose();
            logger.Debug( "Client OnClose, Removed {0} TID={1}", id, Thread.CurrentThread.ManagedThreadId );
        }

        private static void CheckDestination( string host, ushort port, IRevisionCommunicationServiceBroker broker )
        {
            // The host is compared ignoring case and the port exactly. For example, host Server
            // matches a broker address of server, but port 3690 against 3691 throws
            // MismatchServerAddress.
            if( !host.Equals( broker.RemoteAddress, StringComparison.InvariantCultureIgnoreCase ) || port != broker.RemotePort )
            {
                throw new RevisionServiceException( ErrorCodeDetailServerServiceRevisionService.MismatchServerAddress, string.Format( CultureInfo.CurrentCulture, "Current destination ({0}:{1}) is different from connecting destination ({2}:{3}).", host, port, broker.RemoteAddress, broker.RemotePort ) );
            }
        }

        private CommunicatorIdCLI OnOpen( string scheme, string host, ushort port, string path )
        {
            IRevisionCommunicationServiceBroker broker;
            // The broker comes from data tied to the calling thread, so this event must be raised
            // on a thread that stored one, or it throws.
            if( !ThreadDataAccessor.TryToGetThreadData( out broker ) )
            {
                throw new RevisionServiceException( ErrorCodeDetailServerServiceRevisionService.General, "missing service instance" );
            }
            CheckDestination( host, port, broker );

            ISvnSubcommand subcommand = null;
            CommunicatorIdCLI communicatorId = null;

            lock( lockObject )
            {
                // Allocation and registration share one lock, so two concurrent opens cannot
                // receive the same id.
                communicatorId = CreateNewCommunicatorId();
                subcommand = new SvnSubcommand( communicatorId, broker );
                id2SvnSubcommandMap_[communicatorId] = subcommand;
                logger.Debug( "Client regstered {0} {1} TID={2}", communicatorId, id2SvnSubcommandMap_.Count, Thread.CurrentThread.ManagedThreadId );
            }

            // Open runs outside the lock, and by then the id is already in the map.
            subcommand.Open( scheme, host, port, path );

            return communicatorId;
        }

        private CommunicatorIdCLI CreateNewCommunicatorId()
        {
            // Starts one past the last issued id and skips ids still registered. For example, a
            // lastId_ of 10000 gives 10001, or 10002 if 10001 is still open. The caller must hold
            // lockObject.
            CommunicatorIdCLI communicatorId = new CommunicatorIdCLI( lastId_.Value + 1 );
            while( true )
            {
                if( !id2SvnSubcommandMap_.ContainsKey( communicatorId ) )
                {
                    break;
                }
                communicatorId = new CommunicatorIdCLI( communicatorId.Value + 1 );
            }
            // Remembered so that the next allocation continues upward instead of reusing freed low
            // ids first.
            lastId_ = communicatorId;

            return communicatorId;
        }

        private byte[] OnReceiveData( CommunicatorIdCLI id, int maxSize )
        {
            ISvnSubcommand subcommand = null;
            lock( lockObject )
            {
                // A missing id is only logged here; the indexer below then throws
                // KeyNotFoundException.
                if( !id2SvnSubcommandMap_.ContainsKey( id ) )
                {
                    logger.Debug( "Client OnReceiveData, missing {0} {1} TID={2}", id, id2SvnSubcommandMap_.Count, Thread.CurrentThread.ManagedThreadId );
                }
                subcommand = id2SvnSubcommandMap_[id];
            }

            // Receive runs outside the lock with the size limit passed through unchanged.
            return subcommand.Receive( maxSize );
        }

        private void OnSendData( CommunicatorIdCLI id, byte[] buffer )
        {
            ISvnSubcommand subcommand = null;
            lock( lockObject )
            {
                // As in OnReceiveData, a missing id is logged and the indexer then throws.
                if( !id2SvnSubcommandMap_.ContainsKey( id ) )
                {
                    logger.Debug( "Client OnSendData, missing {0} TID={1}", id, Thread.CurrentThread.ManagedThreadId );
                }
                subcommand = id2SvnSubcommandMap_[id];
            }

            // The buffer is forwarded as given.
            subcommand.Send( buffer );
        }

        #region IDisposable members
        public void Dispose()
        {
            logger.Debug( "Dispose()" );
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        bool alreadyDisposed;
        protected void Dispose( bool isDisposing )
        {
            // A second Dispose returns here, so lastId_ is disposed only once.
            if( alreadyDisposed )
            {
                return;
            }

            if( isDisposing )
            {
                // Removing the handlers stops the gateways from calling into this instance after
                // disposal.
                if( communicationGateway_ != null )
                {
                    communicationGateway_.OnOpen -= OnOpen;
                    communicationGateway_.OnClose -= OnClose;
                    communicationGateway_.OnReceiveData -= OnReceiveData;
                    communicationGateway_.OnSendData -= OnSendData;
                    communicationGateway_.OnChangeTimeout -= OnChangeTimeout;
                }

                if( commitEventGateway_ != null )
                {
                    commitEventGateway_.OnCloseEdit -= OnCommitCloseEdit;
                }
            }

            // Disposed on both paths, including when called with false.
            lastId_.Dispose();

            alreadyDisposed = true;
        }
        #endregion

        private readonly ICommunicationGatewayEventHandlerCLI communicationGateway_;
        private readonly ICommitEventGatewayEventHandlerCLI commitEventGateway_;

        /// <summary>
        /// Maps each open communicator id to its subcommand; OnOpen adds entries and OnClose
        /// removes them.
        /// </summary>
        private readonly IDictionary<CommunicatorIdCLI, ISvnSubcommand> id2SvnSubcommandMap_;

        /// <summary>
        /// Highest id issued so far, and the base for the next allocation.
        /// </summary>
        private CommunicatorIdCLI lastId_;

        /// <summary>
        /// The starting value of lastId_, so the first id issued is 10001.
        /// </summary>
        private const uint InitialCommunicatorId = 10000;
    }
}
