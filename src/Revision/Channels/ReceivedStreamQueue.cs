/*
 * Buffers received streams in a waitable queue and hands their bytes out in chunks of at most
 * maxSize. Enqueue adds a non-null StreamWithCommunicationResult. PeekOrDequeue first continues
 * any partly read entry held in unfinishedReceivedData_, and only when none is held takes the next
 * entry from the queue, waiting up to the given time. A queue timeout and a Faulted result both
 * reach the caller as TimeoutException. Count includes the held partial entry, and Dispose
 * disposes the underlying queue only once.
 */
using System;
using System.Diagnostics;

using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// 受信ストリームのキュー
    /// </summary>
    public class ReceivedStreamQueue : IReceivedStreamQueue, IDisposable
    {
        #region フィールド

        /// <summary>
        /// ロガー
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// 受信ストリームキュー
        /// </summary>
        private readonly WaitableQueue<StreamWithCommunicationResult> receivedStreamQueue_;

        /// <summary>
        /// 途中まで読んだ受信データ
        /// </summary>
        private StreamWithCommunicationResult unfinishedReceivedData_;

        /// <summary>
        /// already disposed flag
        /// </summary>
        private bool alreadyDisposed;

        #endregion フィールド

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReceivedStreamQueue()
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.receivedStreamQueue_ = new WaitableQueue<StreamWithCommunicationResult>();
            this.unfinishedReceivedData_ = null;
        }


        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// キューに受信データを入れる
        /// </summary>
        /// <param name="receivedStream">受信データ</param>
        /// <exception cref="System.ArgumentNullException">receivedStreamがnullです</exception>
        public void Enqueue(StreamWithCommunicationResult receivedStream)
        {
            if (receivedStream == null)
                throw new ArgumentNullException("receivedStream");

            this.logger.Debug("Enqueued {0}", receivedStream.ToString());

            this.receivedStreamQueue_.Enqueue(receivedStream);
        }

        /// <summary>
        /// キュー中のスタートマークの数を返す
        /// </summary>
        public int Count
        {
            get
            {
                // A partly read entry has already left the queue but still has bytes to hand out,
                // so it is counted as one more; for example, two queued entries plus a held one
                // give 3.
                if (this.unfinishedReceivedData_ != null)
                {
                    return 1 + this.receivedStreamQueue_.Count;
                }

                return this.receivedStreamQueue_.Count;
            }
        }

        /// <summary>
        /// 受信データをPeekまたはDequeueする
        /// </summary>
        /// <param name="maxSize">最大サイズ</param>
        /// <param name="tspan">最大待ち時間</param>
        /// <returns>受信データ</returns>
        /// <exception cref="System.TimeoutException">キューが空でかつ指定時間内に入ってこない場合、または通信異常を検出した場合</exception>
        public byte[] PeekOrDequeue(int maxSize, TimeSpan tspan)
        {
            byte[] ret = null;

            try
            {
                //未読データがあったら読む
                if (this.unfinishedReceivedData_ != null)
                {
                    // A held entry is cleared as soon as it has been read to the end, so a held
                    // entry is expected to still have unread bytes.
                    Trace.Assert(!this.unfinishedReceivedData_.IsReadAll);

                    // Read may return fewer than maxSize bytes, and any remainder stays for the
                    // next call.
                    ret = unfinishedReceivedData_.Read(maxSize);

                    //読み終わったら未読データを消しておく
                    if (this.unfinishedReceivedData_.IsReadAll)
                    {
                        this.unfinishedReceivedData_ = null;
                    }
                }
                //未読データがないならキューから取る
                else
                {
                    // Waits up to tspan for an entry; on timeout WaitableQueueTimeoutException is
                    // thrown and converted in the catch below.
                    var received = this.receivedStreamQueue_.Dequeue(tspan);

                    this.logger.Debug("Received data {0} (IsReadAll={1})", received.CommunicationResult, received.IsReadAll);

                    //通信異常を検出した場合は例外を投げる
                    if (received.CommunicationResult == CommunicationResult.Faulted)
                    {
                        // A Faulted entry is reported as a timeout, so callers handle a dead
                        // connection and an empty queue with one catch, and the entry's data is
                        // not read.
                        throw new TimeoutException("a communication object enters the faulted state");
                    }
                    
                    ret = received.Read(maxSize);

                    //読みきれていない場合は記憶しておく
                    if (!received.IsReadAll)
                    {
                        this.unfinishedReceivedData_ = received;
                    }
                }
            }
            // WaitableQueueがタイムアウト終了した場合はTimeoutExceptionに変換して投げ直す
            catch (WaitableQueueTimeoutException e)
            {
                this.logger.Debug("Dequeuing timeout {0}", tspan);
                throw new TimeoutException("Dequeuing timeout", e);
            }

            return ret;
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        protected void Dispose(bool isDisposing)
        {
            // Calls after the first do nothing, so disposing twice is harmless.
            if (this.alreadyDisposed)
                return;

            // The queue is disposed only on the explicit Dispose path, not when called with false.
            if (isDisposing)
            {
                this.receivedStreamQueue_.Dispose();
            }

            this.alreadyDisposed = true;
        }

        #endregion メソッド
    }
}
