/*
 * Receives duplex callbacks from the revision communication service and routes each reply to the
 * handler subscribed under its communicator id. Handlers live in a dictionary guarded by
 * lockObject, with one handler per id. A closed or faulted channel, or an exception while
 * dispatching a reply, sends a Faulted event to every subscribed handler. Handlers are always
 * invoked outside the lock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
	/// <summary>
	/// With UseSynchronizationContext false, callbacks are not marshalled to a captured
	/// synchronization context and run on service threads, so the map needs the lock.
	/// </summary>
	[CallbackBehavior(UseSynchronizationContext = false)]
	internal class RevisionCommunicationServiceCallback : IRevisionCommunicationServiceCallback, IDataReceiveEventPublisher
	{
		private readonly ILogger logger;
		private readonly IDictionary<CommunicatorIdCLI, RecevieDataEventHandler> id2EventHandlerMap_;
		private object lockObject = new object();

		public RevisionCommunicationServiceCallback()
		{
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.id2EventHandlerMap_ = new Dictionary<CommunicatorIdCLI, RecevieDataEventHandler>();
		}

		public void Reply(CommunicatorIdCLI id, byte[] data)
		{
			if (null == id) { throw new ArgumentNullException("id"); }
			if (null == data) { throw new ArgumentNullException("data"); }
			try
			{
				RecevieDataEventHandler handler = null;

				// Only the lookup happens under the lock, so a handler that subscribes or
				// unsubscribes while running cannot block on it.
				lock (this.lockObject)
				{
					// An unknown ID has no handler; its reply is dropped and other subscribers
					// are left untouched.
					this.id2EventHandlerMap_.TryGetValue(id, out handler);
				}

				if (null == handler)
				{
					this.logger.Info("Reply for an unsubscribed communicator was dropped.");
					return;
				}

				handler(this, new RecevieDataEventArgs(data));
			}
			catch (Exception exp)
			{
				this.logger.Error("Reply error", exp);
				this.NotifyCommunicationFaulted(CommunicationResult.Faulted);
			}
		}

		public void CanCallback()
		{
			this.logger.Info("Received the CanCallback.");
		}

		public void Subscribe(CommunicatorIdCLI id, RecevieDataEventHandler eventHandler)
		{
			if (null == id)
			{
				throw new ArgumentNullException("id");
			}
			if (null == eventHandler)
			{
				throw new ArgumentNullException("eventHandler");
			}

			lock (this.lockObject)
			{
				// The indexer replaces an existing entry, so subscribing the same id twice keeps
				// only the latest handler instead of throwing.
				this.id2EventHandlerMap_[id] = eventHandler;
			}
		}

		public void Unsubscribe(CommunicatorIdCLI id)
		{
			if (null == id)
			{
				throw new ArgumentNullException("id");
			}

			lock (this.lockObject)
			{
				// Removing an id that was never subscribed does nothing.
				this.id2EventHandlerMap_.Remove(id);
			}
		}

		public void OnClosed(object sender, EventArgs e)
		{
			this.logger.Debug("OnClosed");
			// A close is reported to subscribers as Faulted, the same as a real fault.
			this.NotifyCommunicationFaulted(CommunicationResult.Faulted);
		}

		public void OnFaulted(object sender, EventArgs e)
		{
			this.logger.Debug("OnFaulted");
			this.NotifyCommunicationFaulted(CommunicationResult.Faulted);
		}

		private void NotifyCommunicationFaulted(CommunicationResult result)
		{
			RecevieDataEventArgs args = new RecevieDataEventArgs(result);
			RecevieDataEventHandler[] handlers = null;

			lock (this.lockObject)
			{
				// The handlers are copied to an array under the lock so the invocations below run
				// on a stable snapshot, even if subscriptions change meanwhile. With no
				// subscribers, nothing is called. All handlers share one args instance.
				if (0 < this.id2EventHandlerMap_.Count)
				{
					handlers = new RecevieDataEventHandler[this.id2EventHandlerMap_.Count];
					this.id2EventHandlerMap_.Values.CopyTo(handlers, 0);
				}
			}

			if (null != handlers)
			{
				foreach (var handler in handlers)
				{
					handler(this, args);
				}
			}
		}
	}
}
