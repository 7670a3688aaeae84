/*
 * Wraps one comment string of an RS project as a serializable value with value equality. Two
 * instances are equal exactly when their comments are equal, and the hash is taken from the same
 * comment, so instances can serve as dictionary or set keys.
 */
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// RSプロジェクトプロパティ情報を管理するクラス
    /// </summary>
    [DataContract]
    public class RSProjectPropertyCache : IRSProjectPropertyCache
    {
        /// <summary>
        /// コメントを取得
        /// </summary>
        [DataMember]
        public string Comment
        {
            get;
            private set;
        }

        /// <summary>
        /// RSプロジェクトプロパティインスタンスを生成します。
        /// </summary>
        /// <param name="comment">コメント</param>
        /// <exception cref="System.ArgumentNullException">生成時パラメータには、必ず値を設定</exception>
        public RSProjectPropertyCache(string comment)
        {
            // Rejecting null here is what lets the typed Equals call Comment.Equals without a null
            // guard on constructed instances.
            ArgumentChecker.CheckNull(comment, "comment");

            Comment = comment;
        }

        /// <summary>
        /// 指定したオブジェクトが現在のオブジェクトと等しいかどうかを示す値を返します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns>
        /// 指定したオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。
        /// </returns>
        public override bool Equals(object obj)
        {
            // The as cast turns null or any other type into null, which the typed overload answers
            // with false.
            var target = obj as RSProjectPropertyCache;

            return Equals(target);
        }

        /// <summary>
        /// 他のオブジェクトと等しいかどうかを判断
        /// </summary>
        /// <param name="other">他のオブジェクト</param>
        /// <returns>等しける場合はＴｒｕｅ、それ以外はＦａｌｓｅ</returns>
        public bool Equals(RSProjectPropertyCache other)
        {
            if (other == null)
            {
                return false;
            }

            // String.Equals(string) compares ordinally and case-sensitively, so "abc" and "ABC"
            // count as different comments.
            if (!Comment.Equals(other.Comment))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 既定のハッシュ関数として機能します。
        /// </summary>
        /// <returns>現在の <see cref="T:System.Object"/> のハッシュコード。</returns>
        public override int GetHashCode()
        {
            // Hashing an anonymous object built from Comment gives equal hashes for equal
            // comments, which keeps GetHashCode consistent with Equals.
            return new { Comment }.GetHashCode();
        }
    }
}
