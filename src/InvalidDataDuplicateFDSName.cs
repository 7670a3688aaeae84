/*
 * Holds a duplicated FDS name as a mutable wrapper around one string. Equality and the hash code
 * are both taken from that string, and the == and != operators defer to Equals after handling
 * references and null.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataDuplicateFDSName : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataDuplicateFDSName()
        {
            // The default name is an empty string rather than null, so Equals on a fresh instance
            // takes the string comparison path.
            Name = string.Empty;
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="name">FDS名</param>
        public InvalidDataDuplicateFDSName(string name)
        {
            // Null is rejected, but an empty string is accepted as a name.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            Name = name;
        }

        /// <summary>
        /// FDS名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>FDS名</value>
        /// </summary>
        public string Name { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // Null and empty names both map to an empty string, so they share a hash code even
            // though Equals treats null and empty as different.
            if (string.IsNullOrEmpty(Name))
            {
                return string.Empty;
            }
            return Name;
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            InvalidDataDuplicateFDSName c = obj as InvalidDataDuplicateFDSName;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            // A null name matches only a null name; otherwise string.Equals makes an ordinal,
            // case-sensitive comparison, so names that differ only in case are different.
            if (Name == null)
            {
                e = (c.Name == null);
            }
            else
            {
                e = Name.Equals(c.Name);
            }

            return e;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataDuplicateFDSName c1, InvalidDataDuplicateFDSName c2)
        {
            // The same reference, or two nulls, returns true; the object casts keep this operator
            // from calling itself.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; a null right operand is
            // left to Equals, which returns false.
            if ((object)c1 == null)
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// 2つのインスタンスが等しくないかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しくない場合は true、それ以外の場合は false。</returns>
        public static bool operator !=(InvalidDataDuplicateFDSName c1, InvalidDataDuplicateFDSName c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
