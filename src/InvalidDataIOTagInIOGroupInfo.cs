/*
 * Holds an invalid IO tag within an IO group, identified by a logical group name and an IO tag
 * name. Equals compares the two name objects, GetHashCode hashes the group/tag text from ToString,
 * and the == and != operators defer to Equals after handling references and null.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataIOTagInIOGroupInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataIOTagInIOGroupInfo()
        {
            // Both defaults are name objects built from empty strings rather than nulls, so
            // ToString on a fresh instance goes on to format the names.
            IOGroup = new LogicalGroupName(string.Empty);
            IOTag = new IOTagName(string.Empty);
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ioGroup">IOグループ名</param>
        /// <param name="ioTag">IOタグ名</param>
        public InvalidDataIOTagInIOGroupInfo(LogicalGroupName ioGroup, IOTagName ioTag)
        {
            // Both names are required; the group is checked first, so when both are null the
            // exception names ioGroup.
            if (ioGroup == null)
            {
                throw new ArgumentNullException("ioGroup");
            }
            if (ioTag == null)
            {
                throw new ArgumentNullException("ioTag");
            }

            IOGroup = ioGroup;
            IOTag = ioTag;
        }

        /// <summary>
        /// IOグループ名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>IOグループ名</value>
        /// </summary>
        public LogicalGroupName IOGroup { get; set; }

        /// <summary>
        /// IOタグ名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>IOタグ名</value>
        /// </summary>
        public IOTagName IOTag { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // Only the two objects are checked; a null Name inside either one appears as an empty
            // segment, because string.Format renders null arguments as empty text.
            if (IOGroup == null || IOTag == null)
            {
                return string.Empty;
            }
            // With group G1 and tag TAG1 this yields G1/TAG1.
            return string.Format("{0}/{1}", IOGroup.Name, IOTag.Name);
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            // The hash is rebuilt from the current names on every call, so changing either
            // property changes it.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            InvalidDataIOTagInIOGroupInfo c = obj as InvalidDataIOTagInIOGroupInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            bool h = false;

            // Two null groups match, a null on one side only is a mismatch, and otherwise the
            // group type's Equals decides; the tag follows the same rule.
            if (IOGroup == null)
            {
                e = (c.IOGroup == null);
            }
            else
            {
                e = IOGroup.Equals(c.IOGroup);
            }

            if (IOTag == null)
            {
                h = (c.IOTag == null);
            }
            else
            {
                h = IOTag.Equals(c.IOTag);
            }

            // Both the group and the tag must match.
            return e && h;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataIOTagInIOGroupInfo c1, InvalidDataIOTagInIOGroupInfo c2)
        {
            // The object casts compare references, which avoids recursion; the same instance or
            // two nulls are equal.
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
        public static bool operator !=(InvalidDataIOTagInIOGroupInfo c1, InvalidDataIOTagInIOGroupInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
