/*
 * Client end of a duplex WCF connection over TCP to the revision service. A constructor fixes the
 * host, port and account details. Open builds a channel factory and proxy around a callback
 * object, subscribes logging and callback handlers to the channel's state events, and opens the
 * channel. Sender and Publisher then expose the proxy and callback, and RemoteAddress and
 * RemotePort serve the destination check in RevisionCommunicationEventHandler. KeepSession and
 * GetSessionId call the service, and Dispose unhooks the handlers and closes the factory. Open
 * works only once per instance.
 */
using System;
using System.Globalization;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    internal class RevisionCommunicationServiceChannel : IRevisionCommunicationServiceChannel, ISustainableChannel, IRevisionCommunicationServiceBroker
    {
        readonly ILogger logger;

        /// <summary>
        /// Null when the instance was built from account info alone; then no Windows client
        /// credential is set on the factory.
        /// </summary>
        readonly UserCredential userCredential_;
        readonly AccountInfo accountInfo_;
        readonly ProductVersions productVersions_;

        readonly string remoteHost_;
        readonly uint remotePort_;

        DuplexChannelFactoryHolder<IRevisionCommunicationService> channelFactoryHolder_;

        RevisionCommunicationServiceCallback callback_;

        internal RevisionCommunicationServiceChannel( string host, uint port, AccountInfo accountInfo, ProductVersions productVersions )
        {
            logger = LoggerManager.Instance.GetLoggerByObject( this );

            accountInfo_ = accountInfo;
            userCredential_ = null;
            productVersions_ = productVersions;
            remoteHost_ = host;
            remotePort_ = port;
        }

        internal RevisionCommunicationServiceChannel( string host, uint port, UserCredential userCredential, ProductVersions productVersions )
        {
            logger = LoggerManager.Instance.GetLoggerByObject( this );

            // Account info is derived from the credential, so it matches the identity used for
            // Windows authentication. A null credential throws here.
            accountInfo_ = userCredential.CreateAccountInfo();
            userCredential_ = userCredential;
            productVersions_ = productVersions;
            remoteHost_ = host;
            remotePort_ = port;
        }

        public void Open()
        {
            // The holder is set only by Open, so a call after the factory was built throws, even
            // when the earlier channel open failed.
            if( channelFactoryHolder_ != null )
            {
                logger.Debug( "duplicated open {0}:{1}", remoteHost_, remotePort_ );
                throw new RevisionServiceException( ErrorCodeDetailServerServiceRevisionService.General, "duplicated open" );
            }

            // Created first because it is the duplex callback instance the factory is built with.
            callback_ = new RevisionCommunicationServiceCallback();
            channelFactoryHolder_ = CreateTcpDuplexChannel( callback_, remoteHost_, remotePort_, userCredential_, new CustomEndpointBehavior( new CustomClientMessageInspector( accountInfo_, productVersions_ ) ) );

            var communicationObject = (ICommunicationObject)channelFactoryHolder_.Channel;
            communicationObject.Opened += OnOpened;
            communicationObject.Opening += OnOpening;
            communicationObject.Closed += OnClosed;
            communicationObject.Closing += OnClosing;
            communicationObject.Faulted += OnFaulted;
            // The callback also hears Faulted and Closed, so it learns when the channel ends.
            communicationObject.Faulted += callback_.OnFaulted;
            communicationObject.Closed += callback_.OnClosed;

            // Synchronous open, bounded by the binding's OpenTimeout; failures surface to the
            // caller here.
            communicationObject.Open();
        }

        public void Dispose()
        {
            logger.Debug( "Dispose()" );
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        bool alreadyDisposed;
        protected void Dispose( bool isDisposing )
        {
            if( alreadyDisposed )
            {
                return;
            }

            if( isDisposing )
            {
                // Handlers are removed before closing, so the Closing and Closed events raised by
                // the close reach neither this instance nor the callback.
                if( channelFactoryHolder_ != null && channelFactoryHolder_.Channel != null )
                {
                    var communicationObject = (ICommunicationObject)channelFactoryHolder_.Channel;
                    communicationObject.Opened -= OnOpened;
                    communicationObject.Opening -= OnOpening;
                    communicationObject.Closed -= OnClosed;
                    communicationObject.Closing -= OnClosing;
                    communicationObject.Faulted -= OnFaulted;
                    if( callback_ != null )
                    {
                        communicationObject.Faulted -= callback_.OnFaulted;
                        communicationObject.Closed -= callback_.OnClosed;
                    }
                }

                if( channelFactoryHolder_ != null )
                {
                    // Also runs when Open built the factory but failed to open the channel.
                    channelFactoryHolder_.CloseWtihoutException();
                }
            }

            // Also set when called with false, in which case nothing is closed.
            alreadyDisposed = true;
        }

        void OnOpened( object sender, EventArgs e )
        {
            logger.Debug( "Client Opened for {0}:{1}", remoteHost_, remotePort_ );
        }

        void OnOpening( object sender, EventArgs e )
        {
            logger.Debug( "Client Opening for {0}:{1}", remoteHost_, remotePort_ );
        }

        void OnClosed( object sender, EventArgs e )
        {
            logger.Debug( "Client Closed for {0}:{1}", remoteHost_, remotePort_ );
        }

        void OnClosing( object sender, EventArgs e )
        {
            logger.Debug( "Client Closing for {0}:{1}", remoteHost_, remotePort_ );
        }

        void OnFaulted( object sender, EventArgs e )
        {
            logger.Debug( "Client Faulted for {0}:{1}", remoteHost_, remotePort_ );
        }

        private NetTcpBinding CreateNetTcpBinding()
        {
            // Buffer size and maximum received message size share one value, which buffered TCP
            // transfer requires. The maximum reader quotas lift the XML limits on depth, array
            // length and string length.
            var netTcpBinding = new NetTcpBinding
            {
                MaxBufferSize = ServerDefinition.WCFSetting.MaxBufferSize,
                MaxReceivedMessageSize = ServerDefinition.WCFSetting.MaxBufferSize,
                OpenTimeout = ServerDefinition.WCFSetting.OpenTimeout,
                CloseTimeout = ServerDefinition.WCFSetting.CloseTimeout,
                SendTimeout = ServerDefinition.WCFSetting.SendTimeout,
                ReceiveTimeout = ServerDefinition.WCFSetting.ReceiveTimeout,

                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
            };

            return netTcpBinding;
        }

        private DuplexChannelFactoryHolder<IRevisionCommunicationService> CreateTcpDuplexChannel( object callbackObject, string host, uint port, UserCredential userCredential, IEndpointBehavior endpointBehavior )
        {
            // Made with its binding: a factory made without one has no endpoint yet under Mono.
            var factory = new DuplexChannelFactory<IRevisionCommunicationService>( callbackObject, CreateNetTcpBinding() );

            var endpointAddress = new Uri( string.Format( CultureInfo.InvariantCulture, "{0}://{1}:{2}/{3}", DefinitionsCLI.Scheme, host, port, ServerDefinition.Services.Revision ) );

            // A second, fresh binding that is wrapped below and replaces the one given to the
            // constructor.
            var netTcpBinding = CreateNetTcpBinding();

            if( userCredential != null )
            {
                factory.Credentials.Windows.ClientCredential = new NetworkCredential( userCredential.UserName, userCredential.Password, userCredential.Domain );
            }
            // Set whether or not a credential was supplied.
            factory.Credentials.Windows.AllowedImpersonationLevel = ServerDefinition.WCFSetting.DefaultImpersonationLevel;

            // BindingWithoutTransactionFlow wraps the binding before it becomes the endpoint's
            // binding.
            factory.Endpoint.Binding = BindingWithoutTransactionFlow.Create( netTcpBinding );
            factory.Endpoint.Behaviors.Add( endpointBehavior );
            factory.Endpoint.Contract.ContractType = typeof( IRevisionCommunicationService );
            // Binding, behavior, contract and address are all set before CreateChannel, which uses
            // the endpoint as configured at that point.
            factory.Endpoint.Address = new EndpointAddress( endpointAddress );

            // The proxy's per-call operation timeout is then set to the send timeout, so each
            // service call waits no longer than that.
            IRevisionCommunicationService proxy = factory.CreateChannel();

            ( (IContextChannel)proxy ).OperationTimeout = ServerDefinition.WCFSetting.SendTimeout;

            return new DuplexChannelFactoryHolder<IRevisionCommunicationService>( factory, proxy );
        }

        #region IRevisionCommunicationServiceChannel members
        public string RemoteAddress
        {
            get
            {
                // Compared with the requested host in
                // RevisionCommunicationEventHandler.CheckDestination.
                return remoteHost_;
            }
        }

        public uint RemotePort
        {
            get
            {
                return remotePort_;
            }
        }

        public IRevisionCommunicationService Sender
        {
            get
            {
                // Valid only after Open; before it the holder is null and this getter throws.
                return channelFactoryHolder_.Channel;
            }
        }

        public IDataReceiveEventPublisher Publisher
        {
            get
            {
                // Null until Open creates the callback.
                return callback_;
            }
        }

        public void KeepSession()
        {
            // Before Open there is no channel, and the call is refused.
            if( channelFactoryHolder_ == null )
            {
                throw new NotSupportedException();
            }

            channelFactoryHolder_.Channel.KeepSession();
        }

        public SessionId GetSessionId()
        {
            SessionId result = null;

            // Starts from a fresh result, so the check below has a non-null object even when the
            // call throws and the handler returns.
            ServiceResult serviceResult = new ServiceResult();
            try
            {
                serviceResult = Sender.GetSessionId( out result );
            }
            catch( Exception ex )
            {
                logger.Debug( "Exception occurred in GetSessionId.", ex );
                ExceptionHandler.HandleWCFException( ex );
            }
            // Throws if the service reported an error; otherwise returns the id written to the out
            // parameter.
            serviceResult.ThrowExceptionIfError( null );

            return result;
        }
        #endregion
    }
}
