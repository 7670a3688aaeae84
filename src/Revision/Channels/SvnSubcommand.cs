/*
 * Runs one communicator session over the revision communication broker with open, send, receive
 * and close operations. Open registers OnRecevieData under this communicator id with the broker's
 * publisher and then starts the sender. Incoming data is enqueued and later taken by Receive with
 * a configured timeout. Send wraps a byte buffer in a stream. Each sender call first stores the id
 * in thread data. Dispose unsubscribes and disposes the queue, after which every public member
 * except Dispose throws ObjectDisposedException.
 */
using System;
using System.IO;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using ThreadDataAccessor = Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client.ThreadDataAccessor;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
	internal class SvnSubcommand : ISvnSubcommand, IDisposable
	{
		private readonly ILogger logger;
		private bool alreadyDisposed;
		private readonly CommunicatorIdCLI id_;
		private readonly IRevisionCommunicationServiceBroker broker_;
		private readonly IReceivedStreamQueue receivedStreamQueue_;
		/// <summary>
		/// The timeout is read once, when the instance is created, so later changes to the setting
		/// do not affect this instance.
		/// </summary>
		private readonly TimeSpan receiveTimeout_ = ServerDefinition.RevisionCommunicationSetting.ReceiveTimeout;

		public SvnSubcommand(CommunicatorIdCLI id, IRevisionCommunicationServiceBroker broker)
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			if (null == id) { throw new ArgumentNullException("id"); }
			if (null == broker) { throw new ArgumentNullException("broker"); }
			this.id_ = id;
			this.broker_ = broker;
			this.receivedStreamQueue_ = new ReceivedStreamQueue();
		}

		public void Open(string scheme, string host, ushort port, string path)
		{
			if (this.alreadyDisposed) { throw new ObjectDisposedException(this.GetType().FullName); }
			if (string.IsNullOrEmpty(scheme)) { throw new ArgumentException("Invalid variable", "scheme"); }
			if (string.IsNullOrEmpty(host)) { throw new ArgumentException("Invalid variable", "host"); }
			// Port is a ushort, so this check rejects only 0.
			if (port < 1) { throw new ArgumentException("Invalid variable", "port"); }
			if (string.IsNullOrEmpty(path)) { throw new ArgumentException("Invalid variable", "path"); }

			// The scheme, host and port are only logged; only path reaches the sender.
			this.logger.Debug("{0} scheme={1} dest={2}:{3} path={4}", this.id_, scheme, host, port, path);

			// The subscription precedes Start because the callback drops replies for ids with no
			// handler, so a reply arriving right after Start would otherwise be lost.
			this.broker_.Publisher.Subscribe(this.id_, this.OnRecevieData);
			ThreadDataAccessor.SetThreadData(this.id_);
			try
			{
				this.broker_.Sender.Start(path);
			}
			catch (ObjectDisposedException exp)
			{
				// A disposed sender is reported as a CommunicationException, so callers see the
				// same exception type as for other communication failures.
				throw new CommunicationException(exp.Message, exp);
			}

		}

		public void Close()
		{
			if (this.alreadyDisposed) { throw new ObjectDisposedException(this.GetType().FullName); }
			if (null == this.broker_) { return; }
			// Close does nothing unless the sender is Opened, so it can be called after a failed
			// Open or more than once.
			if (CommunicationState.Opened != this.broker_.Sender.State) { return; }

			ThreadDataAccessor.SetThreadData(this.id_);
			this.broker_.Sender.End();
		}

		public byte[] Receive(int maxSize)
		{
			if (this.alreadyDisposed) { throw new ObjectDisposedException(this.GetType().FullName); }
			// This call delegates to the queue with the caller's maxSize and the timeout read at
			// construction.
			return this.receivedStreamQueue_.PeekOrDequeue(maxSize, this.receiveTimeout_);
		}

		public void Send(byte[] buffer)
		{
			if (this.alreadyDisposed) { throw new ObjectDisposedException(this.GetType().FullName); }
			if (null == buffer) { throw new ArgumentNullException("buffer"); }

			// The stream is disposed as soon as Request returns or throws.
			using (Stream stream = Converter.ToStream(buffer))
			{
				ThreadDataAccessor.SetThreadData(this.id_);
				try
				{
					this.broker_.Sender.Request(stream);
				}
				catch (ObjectDisposedException exp)
				{
					throw new CommunicationException(exp.Message, exp);
				}
			}
		}

		public void Dispose()
		{
			this.logger.Debug("Dispose()");
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void OnRecevieData(object sender, RecevieDataEventArgs e)
		{
			// If a reply races with disposal, this exception propagates into the callback's Reply,
			// which logs it and raises a Faulted notification to all subscribers.
			if (this.alreadyDisposed) { throw new ObjectDisposedException(this.GetType().FullName); }
			this.receivedStreamQueue_.Enqueue(e.StreamWithCommunicationResult);
		}

		protected void Dispose(bool isDisposing)
		{
			// Repeated calls are ignored. The flag is set whether or not managed cleanup ran.
			if (this.alreadyDisposed) { return; }

			if (isDisposing)
			{
				// Unsubscribing before disposing the queue stops new replies from being routed to
				// it while it is being torn down.
				this.broker_.Publisher.Unsubscribe(this.id_);
				this.receivedStreamQueue_.Dispose();
			}
			this.alreadyDisposed = true;
		}
	}
}
