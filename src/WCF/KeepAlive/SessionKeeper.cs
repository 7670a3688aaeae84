/*
 * Keeps registered session channels alive by calling KeepSession on each of them from a background
 * thread. AddChannel registers a channel and hooks its Closed and Faulted events, so the channel
 * drops out of the shared list when it ends. Start launches the loop, which copies the list under
 * a lock at the start of each cycle. If a keep-alive call fails with a communication or timeout
 * error, the channel is closed when still open. Dispose only sets a flag, which the wait between
 * cycles polls.
 */
using Welbetor.IA.daltaRix.ChronusENG.Log;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Linq;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive
{
    public class SessionKeeper : ISessionKeeper, IDisposable
    {
        private readonly ILogger logger;

        /// <summary>
        /// Shared by callers of AddChannel, the event handlers and the keep-alive thread, so every
        /// access locks on the list itself.
        /// </summary>
        private IList<ISustainableChannel> channels = new List<ISustainableChannel>();

        private bool isDisposed = false;

        /// <summary>
        /// Both periods are in seconds: WaitToNextPeriod sleeps disposedCheckPeriod seconds per
        /// step until the sum would pass keepAlivePeriod.
        /// </summary>
        private readonly int disposedCheckPeriod = 10;
        /// <summary>
        /// The int cast truncates, so a period of 59.9 seconds becomes 59.
        /// </summary>
        private readonly int keepAlivePeriod = (int)ServerDefinition.KeepAlivePeriod.TotalSeconds;

        public SessionKeeper()
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        public void AddChannel(ISustainableChannel sustainableChannel)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException("SessionKeeper was already disposed.");
            }

            if (sustainableChannel == null)
            {
                throw new ArgumentNullException("sustainableChannel has to be not null.");
            }

            // Mono raises these events with its inner channel as the sender, not the proxy that was
            // added: the handler is given the added channel.
            EventHandler onChannelClosed = (sender, e) => OnChannelClosed(sustainableChannel, e);
            ((ICommunicationObject)sustainableChannel).Closed += onChannelClosed;
            ((ICommunicationObject)sustainableChannel).Faulted += onChannelClosed;
            // The lock is needed because the keep-alive thread reads this list and the Closed and
            // Faulted handlers remove from it on other threads.
            lock (channels)
            {
                channels.Add(sustainableChannel);
            }

            logger.Info(string.Format(CultureInfo.InvariantCulture, "AddChannel. Name = {0}, SessionId = {1}", sustainableChannel.ToString(), (sustainableChannel as IContextChannel).SessionId));
        }

        public void Start()
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException("SessionKeeper was already Disposed.");
            }

            // No reference to the thread is kept. Only the isDisposed flag stops it, and because
            // it is a background thread it does not keep the process alive.
            Thread keepAliveThread = new Thread(this.KeepAlive)
            {
                Name = "Session Keeper",
                IsBackground = true
            };
            keepAliveThread.Start();
        }

        #region implement of IDisposable
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool isDisposing)
        {
            // Only marks the instance; the keep-alive thread sees this at its next check in
            // WaitToNextPeriod and exits.
            this.isDisposed = true;
        }
        #endregion

        private void OnChannelClosed(object sender, EventArgs e)
        {
            lock (channels)
            {
                // A channel can fault and then close, so this runs twice; the second Remove finds
                // nothing and has no effect.
                channels.Remove((ISustainableChannel)sender);
            }
        }

        private void KeepAlive()
        {
            try
            {
                // The do-while sends the first keep-alive right after Start, before any wait.
                do
                {
                    ISustainableChannel[] tmpChannels = null;
                    lock (channels)
                    {
                        // The snapshot lets KeepSession, which may block, run outside the lock,
                        // and lets handlers remove channels without disturbing the foreach.
                        tmpChannels = channels.ToArray();
                    }
                    foreach(var channel in tmpChannels)
                    {
                        try
                        {
                            channel.KeepSession();
                        }
                        catch(CommunicationException ex)
                        {
                            logger.Warn(string.Format(CultureInfo.InvariantCulture, "Communication Exception was thrown in Keep-Alive Thread. Name = {0}, SessionId = {1}", channel.ToString(), (channel as IContextChannel).SessionId), ex);
                            // Once it is closed, the channel's Closed event removes it from the
                            // list.
                            CloseWithoutException(channel);
                        }
                        catch(System.TimeoutException ex)
                        {
                            logger.Warn(string.Format(CultureInfo.InvariantCulture, "Timeout Exception was thrown in Keep-Alive Thread. Name = {0}, SessionId = {1}", channel.ToString(), (channel as IContextChannel).SessionId), ex);
                            CloseWithoutException(channel);
                        }
                        catch(ObjectDisposedException ex)
                        {
                            // Here the channel is only logged and no close is attempted.
                            logger.Warn("ObjectDisposed Exception was thrown in Keep-Alive Thread.", ex);
                        }
                    }
                } while (!WaitToNextPeriod());
            }
            catch(Exception ex)
            {
                // Any other exception ends the thread for good; nothing restarts it.
                logger.Warn("Unexpected Exception was thrown in Keep-Alive Thread.", ex);
            }
        }

        private void CloseWithoutException(ISustainableChannel sustainableChannel)
        {
            ICommunicationObject communicationObject = sustainableChannel as ICommunicationObject;
            // A channel that is not Opened is left as is; a faulted one has already been removed
            // by its Faulted handler.
            if (communicationObject.State == CommunicationState.Opened)
            {
                try
                {
                    communicationObject.Close();
                }
                catch (CommunicationException ex)
                {
                    logger.Warn("Ignore this exception. This is raised when the session has already not been available.", ex);
                }
                catch (System.TimeoutException ex)
                {
                    logger.Warn("Close timed out; the channel is aborted.", ex);
                    // After Close times out, Abort forces the channel into Closed.
                    communicationObject.Abort();
                }
            }
        }

        private bool WaitToNextPeriod()
        {
            int elapsed = 0;
            // With keepAlivePeriod 60, elapsed runs 10 through 60 (six 10-second sleeps) and 70
            // exits. With 25 there are two sleeps, 20 seconds in all. With a value under 10 there
            // is no sleep at all.
            while((elapsed += disposedCheckPeriod) <= keepAlivePeriod)
            {
                Thread.Sleep(disposedCheckPeriod * 1000);
                if(isDisposed)
                {
                    // Returning true ends the do-while in KeepAlive, so the thread stops within
                    // one check period of Dispose.
                    return true;
                }
            }
            return false;
        }
    }
}
