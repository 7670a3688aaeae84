using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Represents exceptions that are caused from invalid parameters or states.
    /// </summary>
    /// <remarks>
    /// This class is immutable.
    /// </remarks>
    [DataContract]
    public class InvalidDataWithDetailsException : InvalidDataException
    {
        /// <summary>
        /// エラー詳細の最大数
        /// </summary>
        public const int ErrorDetailMaxCount = 1000;

        /// <summary>
        /// エラー詳細
        /// </summary>
        private IDictionary<ErrorCode, IList<IInvalidDataInfo>> errorDetails = new Dictionary<ErrorCode, IList<IInvalidDataInfo>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDataWithDetailsException"/> class.
        /// </summary>
        public InvalidDataWithDetailsException()
            : base()
        {
            // do nothing
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="msg">A message containing the reason for the error.</param>
        /// <exception cref="ArgumentException">If message string is not serialized content.</exception>
        public InvalidDataWithDetailsException(string msg)
            : base(msg)
        {
            // 引数の文字列をデシリアライズしてみる。
            this.errorDetails = DecodeMessage(msg);

            // 本例外に保持しているエラー詳細が全件破棄され、
            // 本例外自身のエラーコードの情報を失ってしまう場合に備え、
            // エラー詳細より本例外のエラーコードを設定する。
            if (this.errorDetails != null && this.errorDetails.Count > 0)
            {
                // Only the first key's code becomes this exception's ErrorCode, so a message with
                // several codes reports one. When the decoded dictionary is empty, ErrorCode keeps
                // the base default.
                this.ErrorCode = this.errorDetails.Keys.First();
            }
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="details">A message containing the reason for the error.</param>
        public InvalidDataWithDetailsException(IDictionary<ErrorCode, IList<IInvalidDataInfo>> details)
            : this(EncodeMessage(details))
        {
            // do nothing
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="info">A object that holds the information to deserialize object of Exception class.</param>
        /// <param name="context">A object that describes the source and destination of the serialized stream specified by the info.</param>
        protected InvalidDataWithDetailsException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            // do nothing
        }

        /// <summary>
        /// エラー詳細
        /// </summary>
        public IDictionary<ErrorCode, IList<IInvalidDataInfo>> ErrorDetails
        {
            // This is the dictionary the message was decoded into, not a copy.
            get { return this.errorDetails; }
        }

        /// <summary>
        /// Argumentで渡されたエラー情報をシリアライズした文字列にする。
        /// </summary>
        /// <param name="details">シリアライズする前のエラー詳細</param>
        /// <returns>シリアライズした文字列</returns>
        /// <exception cref="ArgumentNullException">null 引数を指定した場合</exception>
        private static string EncodeMessage(IDictionary<ErrorCode, IList<IInvalidDataInfo>> details)
        {
            // The check runs before the chained constructor, so a null dictionary fails here
            // rather than as an "Invalid xml." ArgumentException.
            if (details == null)
            {
                throw new ArgumentNullException("details");
            }

            // シリアライザを取得
            DataContractSerializer serializer = GetSerializer();

            // シリアライズ
            using (MemoryStream stream = new MemoryStream())
            {
                // DataContractSerializer writes UTF-8 here. DecodeMessage relies on this when it
                // turns the string back into UTF-8 bytes.
                serializer.WriteObject(stream, details);

                // 文字列にして返す。
                stream.Seek(0, SeekOrigin.Begin);
                string result = string.Empty;
                // Disposing the reader also closes the stream. The outer using disposing it again
                // does no harm.
                using (var reader = new StreamReader(stream))
                {
                    result = reader.ReadToEnd();
                }

                return result;
            }
        }

        /// <summary>
        /// 引数の文字列を、本例外に保持しているエラー情報のオブジェクトへデシリアライズする。
        /// </summary>
        /// <param name="msg">デシリアライズする文字列</param>
        /// <returns>デシリアライズしたオブジェクト</returns>
        /// <exception cref="ArgumentException">デシリアライズに失敗した場合</exception>
        private static IDictionary<ErrorCode, IList<IInvalidDataInfo>> DecodeMessage(string msg)
        {
            // デシリアライズに失敗した場合は ArgumentException とする。
            try
            {
                // デシリアライザを取得
                DataContractSerializer serializer = GetSerializer();

                // デシリアライズ
                using (MemoryStream stream = new MemoryStream())
                {
                    byte[] msgBytes = Encoding.UTF8.GetBytes(msg);
                    stream.Write(msgBytes, 0, msgBytes.Length);

                    // Writing leaves the position at the end of the stream, so it must be rewound
                    // before reading.
                    stream.Seek(0, SeekOrigin.Begin);
                    // A root that deserializes to some other type gives null through the 'as' cast
                    // rather than an exception. ErrorDetails then returns null too.
                    return serializer.ReadObject(stream) as IDictionary<ErrorCode, IList<IInvalidDataInfo>>;
                }
            }
            catch (Exception ex)
            {
                // Every decoding failure becomes ArgumentException, including a null or plain-text
                // message. So the string constructor accepts only XML that EncodeMessage produced.
                throw new ArgumentException("Invalid xml.", "msg", ex);
            }
        }

        /// <summary>
        /// Each error code is written on its own line, followed by its details indented four
        /// spaces. For example, one code with two details gives three lines.
        /// </summary>
        public string GetLogMessage()
        {
            var builder = new System.Text.StringBuilder();
            foreach (var tmp in this.ErrorDetails)
            {
                builder.AppendLine(tmp.Key.ToString());
                // A code may map to a null list. It is then logged with no detail lines.
                if (tmp.Value != null)
                {
                    foreach (var t in tmp.Value)
                    {
                        builder.Append($"    ");
                        builder.AppendLine(t.ToString());
                    }
                }
            }

            // The trim drops the newline left by the last AppendLine. An empty dictionary yields
            // an empty string.
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// エラー情報のシリアライザを返す。
        /// </summary>
        /// <returns>エラー情報のシリアライザ</returns>
        private static DataContractSerializer GetSerializer()
        {
            // Every concrete IInvalidDataInfo type stored in the details must be listed here. An
            // unlisted type makes WriteObject throw in EncodeMessage, and that exception is not
            // wrapped. Encoding and decoding share this list, so a type added here round-trips
            // both ways.
            var types = new List<Type>
            {
                typeof(InvalidDataPIDTagInSourceInfo),
                typeof(InvalidDataIOTagInIOGroupInfo),
                typeof(InvalidDataIOTagInFCSInfo),
                typeof(InvalidDataProgramGroupInfo),
                //アラーム定義
                typeof(InvalidDataAlarmProfileInfo),
                typeof(InvalidDataAlarmProfileClassInfo),
                typeof(InvalidDataAlarmProfileApplicationInfo),
                typeof(InvalidDataAlarmProfileAnnunciatorInfo),
                typeof(InvalidDataAlarmProfileOperatorGuideInfo),
                //テンプレート関連の重複などのエラー
                typeof(InvalidDataDuplicateTemplateName),
                typeof(InvalidDataDuplicateFDSName),
                //SCS関連のエラー
                typeof(InvalidDataDeviceIndexInSCSInfo),
                //IOM
                typeof(InvalidDataConflictDuplexSlotForIOM),
                //SIOM
                typeof(InvalidDataConflictDuplexSlotForSIOM),
                //Vnet
                typeof(InvalidDataIOTagInSCSInfo),
                //IOM
                typeof(InvalidDataConflictDuplexSlotForIOMEx),
                //SCS配下FCS
                typeof(InvalidDataConflictSlotForIOM),
                typeof(InvalidDataConflictCategoryForIOM),
                typeof(InvalidDataSlotOccupationForIOM),
                typeof(InvalidDataNotFoundNodeForIOM),
                typeof(InvalidDataOutOfRangeForIOM),
                typeof(InvalidDataOutOfRangeForSIOM),
                typeof(InvalidDataNIOTypeConflictionForIOM),
                //duplex
                typeof(InvalidDataDuplexValueMismatch),
                //IOParameterProfile
                typeof(InvalidDataIOParameterProfileProfileInfo)
            };
            // A new serializer is built on every call.
            return new DataContractSerializer(typeof(IDictionary<ErrorCode, IList<IInvalidDataInfo>>), types);
        }
    }
}
