using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 重複した名前で要求・登録を行った場合に通知する例外です。
    /// </summary>
    [Serializable]
    public class DuplicateNameException : ServiceException
    {
        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        public DuplicateNameException() { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="msg">例外メッセージ</param>
        public DuplicateNameException(string msg) : base(msg) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="msg">例外メッセージ</param>
        /// <param name="inner">内部例外情報</param>
        public DuplicateNameException(string msg, Exception inner) : base(msg, inner) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public DuplicateNameException(ErrorCode errorCode) : base(errorCode) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="msg">例外メッセージ</param>
        public DuplicateNameException(ErrorCode errorCode, string msg) : base(errorCode, msg) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="msg">例外メッセージ</param>
        /// <param name="inner">内部例外情報</param>
        public DuplicateNameException(ErrorCode errorCode, string msg, Exception inner) : base(errorCode, msg, inner) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        protected DuplicateNameException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// DuplicateNameExceptionクラスを初期化します。
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="msg">例外メッセージ</param>
        /// <param name="duplicatedName">重複した名前</param>
        public DuplicateNameException(ErrorCode errorCode, string msg, string duplicatedName) : base(errorCode, msg)
        {
            // Only this constructor sets DuplicatedName. Every other constructor leaves it null,
            // including the serialization one, which does not read it back from info. Callers must
            // therefore allow for a null name after a round trip.
            DuplicatedName = duplicatedName;
        }

        /// <summary>
        /// 重複した名前を取得します。
        /// </summary>
        public string DuplicatedName { get; private set; }
    }
}
