/*
 * A data-contract record of one sequence library's type, name, last modified date, modification
 * token and comment. It is built either directly or through Parse from the DataModel class of the
 * same name, and SequenceLibraryInfo reads it.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   シーケンスライブラリのメタ情報クラス。
    /// </summary>
    [DataContract]
    public class SequenceLibraryMeta
    {
        /// <summary>
        ///   タイプ。
        /// </summary>
        [DataMember]
        public SequenceLibraryType Type;

        /// <summary>
        ///   名前
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        ///   更新日。
        /// </summary>
        [DataMember]
        public DateTime ModifiedDate;

        /// <summary>
        ///   トークン。
        /// </summary>
        [DataMember]
        public string LastModifiedToken;

        /// <summary>
        ///   コメント。
        /// </summary>
        [DataMember]
        public string Comment;

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="type">タイプ。</param>
        /// <param name="name">名前。</param>
        /// <param name="modifedDate">更新日。</param>
        /// <param name="lastModifiedToken">トークン。</param>
        /// <param name="comment">コメント。</param>
        public SequenceLibraryMeta(
            SequenceLibraryType type,
            string name,
            DateTime modifedDate,
            string lastModifiedToken,
            string comment)
        {
            // Name, token and comment are checked, while type and date are value types and pass
            // unchecked. DataContractSerializer does not run constructors when deserializing, so
            // these checks do not apply to deserialized instances, and the public fields can be
            // reassigned at any time.
            ArgumentChecker.CheckNull(name, "name");
            ArgumentChecker.CheckNull(lastModifiedToken, "lastModifiedToken");
            ArgumentChecker.CheckNull(comment, "comment");

            this.Type = type;
            this.Name = name;
            this.ModifiedDate = modifedDate;
            this.LastModifiedToken = lastModifiedToken;
            this.Comment = comment;
        }

        /// <summary>
        ///   シーケンスライブラリのメタ情報クラスを解析します。
        /// </summary>
        /// <param name="meta">DataModel名前空間で定義されたクラスのオブジェクト。</param>
        /// <returns>メタ情報の情報クラスオブジェクト。</returns>
        public static SequenceLibraryMeta Parse(DataModel.SequenceLibrary.SequenceLibraryMeta meta)
        {
            // Only the source object is checked here. Its fields are passed to the constructor, so
            // a null name, token or comment in the source fails there.
            ArgumentChecker.CheckNull(meta, "meta");

            // The DataModel type value goes through Convert before construction. The other four
            // fields are passed as they are.
            return new SequenceLibraryMeta(
                meta.SequenceLibraryType.Convert(),
                meta.Name,
                meta.ModifiedDate,
                meta.LastModifiedToken,
                meta.Comment);
        }
    }
}
