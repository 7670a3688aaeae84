/*
 * Tracks whether a server session's client is still connected, guarding the flag with a lock. The
 * flag starts true and is set to false whenever any registered WCF context channel raises Closed
 * or Faulted. Channels are registered through AddChannel, which subscribes to both events. Dispose
 * unsubscribes from every stored channel, and after disposal no more channels can be added.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Welbetor.IA.daltaRix.ChronusENG.Log;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// ServerSessionStateクラス。
    /// サーバ側のセッション状態を表すクラスです。
    /// 主に、クライアントとの接続状態を管理します。
    /// </summary>
    internal class ServerSessionState : IDisposable
    {
        /// <summary>
        /// 廃棄済みのフラグ。
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// ロガーのオブジェクト。
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// クライアントとの接続フラグ。
        /// </summary>
        private bool isConnected_;

        /// <summary>
        /// クライアントとの接続フラグ保護用オブジェクト。
        /// </summary>
        private object isConnectedLockObject_;

        /// <summary>
        /// コンテキストチャンネルリスト。
        /// </summary>
        private IList<IContextChannel> contextChannelList_;

        /// <summary>
        /// クライアントとの接続状態を取得または設定します。
        /// </summary>
        public bool IsConnected
        {
            // Reads and writes of the flag take the same lock object, so a reader sees the latest
            // write made by a channel event on another thread.
            get
            {
                lock (this.isConnectedLockObject_)
                {
                    return this.isConnected_;
                }
            }

            set
            {
                lock (this.isConnectedLockObject_)
                {
                    this.isConnected_ = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ServerSessionState class.
        /// </summary>
        public ServerSessionState()
        {
            this.isDisposed = false;
            // Takes a logger for this instance from LoggerManager.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            // The lock object must exist before the next step, because the IsConnected setter
            // locks on it.
            this.isConnectedLockObject_ = new object();

            // 初期化時は接続済みとする
            this.IsConnected = true;

            // Holds every added channel so Dispose can detach the handlers later.
            this.contextChannelList_ = new List<IContextChannel>();
        }

        /// <summary>
        /// コンテキストチャンネルを追加します。
        /// </summary>
        /// <remarks>
        /// 追加したコンテキストチャンネルが Closed または Faulted になった場合には、
        /// クライアントとの接続フラグを false に設定します。
        /// </remarks>
        /// <param name="contextChannel">追加するコンテキストチャンネル</param>
        public void AddChannel(IContextChannel contextChannel)
        {
            // Adding after Dispose throws, since a channel added then would never be unsubscribed.
            if (this.isDisposed)
            {
                throw new ObjectDisposedException("ServerSessionState was already disposed.");
            }

            ArgumentChecker.CheckNull(contextChannel, "contextChannel");

            // Duplicates are not checked; adding the same channel twice subscribes the handler
            // twice.
            this.contextChannelList_.Add(contextChannel);

            // Close, Faultステータスの変化に合わせて、
            // 接続フラグを変更する。
            contextChannel.Closed += this.OnChannelClosed;
            // Faulted uses the same handler as Closed, so either event marks the session
            // disconnected.
            contextChannel.Faulted += this.OnChannelClosed;

            this.logger.Info(string.Format(System.Globalization.CultureInfo.InvariantCulture, "AddChannel. Name = {0}, SessionId = {1}", contextChannel.ToString(), contextChannel.SessionId));
        }

        /// <summary>
        /// オブジェクトを廃棄します。
        /// </summary>
        /// <remarks>
        /// オブジェクトを廃棄する時に明示的に呼び出されます。
        /// </remarks>
        public void Dispose()
        {
            // SuppressFinalize follows the standard dispose pattern; no finalizer appears in this
            // class.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを廃棄します。
        /// </summary>
        /// <param name="disposing">マネージドとアンマネージドの両方のリソースを廃棄する場合はtrue。それ以外はfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call returns here without doing anything.
            if (this.isDisposed)
            {
                return;
            }

            // Removing the handlers stops later Closed or Faulted events on these channels from
            // changing the flag.
            if (disposing)
            {
                // マネージリソースの破棄
                foreach (ICommunicationObject contextChannel in this.contextChannelList_)
                {
                    // A null entry in the list is skipped instead of causing an exception.
                    if (contextChannel != null)
                    {
                        contextChannel.Closed -= this.OnChannelClosed;
                        contextChannel.Faulted -= this.OnChannelClosed;
                    }
                }
            }

            // The flag is set on both paths, while the channel list itself is kept.
            this.isDisposed = true;
        }

        /// <summary>
        /// Closedイベントハンドラ。(contextChannel.Closed += )
        /// チャンネルのCloseステータスと、セッション接続フラグを、
        /// 連動して変化させます。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントのデータ</param>
        private void OnChannelClosed(object sender, EventArgs e)
        {
            // The sender is cast to IContextChannel, which holds because the handler is only
            // attached to channels passed to AddChannel.
            this.logger.Info("OnChannelClosed Name={0}, Channel={1}", sender.ToString(), ((IContextChannel)sender).SessionId);

            // チャンネルCloseに合わせて、接続を切る。
            this.IsConnected = false;
        }
    }
}
