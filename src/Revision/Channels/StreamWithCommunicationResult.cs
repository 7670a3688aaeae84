/*
 * Pairs an optional received stream with the communication result it arrived with and counts how
 * many bytes have been read from it. The stream-only constructor sets the result to Succeeded,
 * while the result-only constructor carries no stream, so Read returns an empty array and
 * IsReadAll is true at once. Read pulls up to maxSize bytes and adds the count to readLength_,
 * which IsReadAll compares with the stream length.
 */
using System.Globalization;
using System.IO;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// 通信結果付きの受信データを格納するクラス
    /// </summary>
    public class StreamWithCommunicationResult
    {
        #region フィールド

        /// <summary>
        /// 受信データ
        /// </summary>
        private readonly System.IO.Stream stream_;

        /// <summary>
        /// 読んだバイト数
        /// </summary>
        private int readLength_;

        #endregion フィールド

        #region プロパ

        /// <summary>
        /// getter：通信結果
        /// </summary>
        /// <value>通信結果</value>
        public CommunicationResult CommunicationResult { get; private set; }

        #endregion プロパ

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stream">ストリーム</param>
        public StreamWithCommunicationResult(System.IO.Stream stream) : this(stream, CommunicationResult.Succeeded)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="communicationResult">通信結果</param>
        public StreamWithCommunicationResult(CommunicationResult communicationResult) : this(null, communicationResult)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <param name="communicationResult">通信結果</param>
        private StreamWithCommunicationResult(
            System.IO.Stream stream,
            CommunicationResult communicationResult)
        {
            this.stream_ = stream;
            this.readLength_ = 0;

            this.CommunicationResult = communicationResult;
        }

        /// <summary>
        /// データを全て読んだかの確認
        /// </summary>
        public bool IsReadAll
        {
            get
            {
                if (this.stream_ == null)
                    return true;

                // Only bytes read through Read are counted; for example, a 10-byte stream read
                // with maxSize 4 reaches 4, 8, then 10 if each read is filled, and only after the
                // third call does this return true.
                return this.readLength_ == this.stream_.Length;
            }
        }

        /// <summary>
        /// 受信データを最大サイズまで読む
        /// </summary>
        /// <param name="maxSize">最大サイズ</param>
        /// <returns>読んだデータ</returns>
        public byte[] Read(int maxSize)
        {
            if (this.stream_ == null)
            {
                return new byte[0];
            }
            else
            {
                // The buffer is sized for the largest possible read and trimmed afterwards.
                var buffer = new byte[maxSize];

                var len = stream_.Read(buffer, 0, maxSize);

                // Trims the array to the bytes actually read, so a short read gives a shorter
                // array and a read at the end of the stream gives an empty one.
                System.Array.Resize(ref buffer, len);

                this.readLength_ += len;

                return buffer;
            }
        }

        /// <summary>
        /// 通信結果とデータ長を文字列にする
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // An entry without a stream shows "null" as its length instead of a number.
            return string.Format(
                CultureInfo.CurrentCulture,
                "{0} Len={1}",
                this.CommunicationResult,
                this.stream_ == null ? "null" : this.stream_.Length.ToString());
        }
        #endregion メソッド
    }
}
