/*
 * Keeps a WCF channel factory together with a channel it produced, and closes both without letting
 * the usual close failures escape. CloseWtihoutException closes the channel first and then the
 * factory. When a Close fails with one of the caught errors, the error is logged as a warning and
 * Abort is called instead. The duplex subclass only narrows the constructor to a
 * DuplexChannelFactory and exposes the factory under that type.
 */
using System;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public class ChannelFactoryHolder<TChannel>
    {
        /// <summary>
        /// ChannelFactory
        /// </summary>
        public ChannelFactory<TChannel> ChannelFactory { get; private set; }

        /// <summary>
        /// Channel
        /// </summary>
        public TChannel Channel { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="factory">チャンネルファクトリ</param>
        /// <param name="channel">チャンネル</param>
        public ChannelFactoryHolder(ChannelFactory<TChannel> factory, TChannel channel)
        {
            this.ChannelFactory = factory;
            this.Channel = channel;

        }

        /// <summary>
        /// 接続を切断します。
        /// </summary>
        public void CloseWtihoutException()
        {
            ILogger logger = LoggerManager.Instance.GetLoggerByObject(this);

            if (this.Channel != null)
            {
                // The channel is closed through its ICommunicationObject view, which exposes both
                // Close and Abort.
                ICommunicationObject communicationObject = this.Channel as ICommunicationObject;

                // CommunicationObjectFaultedException derives from CommunicationException, so its
                // catch must stay above the general one or the code no longer compiles; Abort then
                // tears the channel down without the graceful close that just failed.
                try
                {
                    communicationObject.Close();
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    logger.Warn("ChannelFactoryHolder.CloseWtihoutException {0} {1}", this.Channel.GetType().Name, ex);

                    //abortでClose
                    communicationObject.Abort();
                }
                catch (System.TimeoutException ex)
                {
                    logger.Warn("ChannelFactoryHolder.CloseWtihoutException {0} {1}", this.Channel.GetType().Name, ex);

                    //abortでClose
                    communicationObject.Abort();
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    logger.Warn("ChannelFactoryHolder.CloseWtihoutException {0} {1}", this.Channel.GetType().Name, ex);

                    //abortでClose
                    communicationObject.Abort();
                }
            }

            // Reached after any channel failure caught above. For the factory only faulted and
            // timeout failures are caught, so any other exception from the factory's Close reaches
            // the caller.
            if (this.ChannelFactory != null)
            {
                try
                {
                    this.ChannelFactory.Close();
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    logger.Warn("DisconnectService {0} {1}", this.ChannelFactory.GetType().Name, ex);

                    //abortでClose
                    this.ChannelFactory.Abort();
                }
                catch (System.TimeoutException ex)
                {
                    logger.Warn("DisconnectService {0} {1}", this.ChannelFactory.GetType().Name, ex);

                    //abortでClose
                    this.ChannelFactory.Abort();
                }
            }


        }
    }

    public class DuplexChannelFactoryHolder<TChannel> : ChannelFactoryHolder<TChannel>
    {
        /// <summary>
        /// ChannelFactory
        /// </summary>
        public DuplexChannelFactory<TChannel> DuplexChannelFactory
        {
            get
            {
                // The only constructor takes a DuplexChannelFactory and the setter is private, so
                // this cast yields that same factory, or null when null was passed.
                return ChannelFactory as DuplexChannelFactory<TChannel>;
            }
        }

        public DuplexChannelFactoryHolder(DuplexChannelFactory<TChannel> factory, TChannel channel)
            :base(factory, channel)
        {
        }
    }


}
