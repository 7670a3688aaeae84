/*
 * Holds an invalid tag within a source, identified by a source ID in PIDGroup and a tag name
 * string in PIDTag. Equals compares both fields with null-aware checks, GetHashCode hashes the
 * ID/tag text from ToString, and the == and != operators go through Equals after handling
 * references and null.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataPIDTagInSourceInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataPIDTagInSourceInfo()
        {
            // The defaults are an ID built from Guid.Empty and an empty tag, so a fresh instance's
            // text is the ID's text followed by a slash.
            PIDGroup = new SourceId(Guid.Empty);
            PIDTag = string.Empty;
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="pidGroup">発信元ID</param>
        /// <param name="pidTag">発信元タグ名</param>
        public InvalidDataPIDTagInSourceInfo(SourceId pidGroup, string pidTag)
        {
            // Both arguments are required; an empty tag string passes the check, and the ID is
            // checked first.
            if (pidGroup == null)
            {
                throw new ArgumentNullException("pidGroup");
            }
            if (pidTag == null)
            {
                throw new ArgumentNullException("pidTag");
            }

            PIDGroup = pidGroup;
            PIDTag = pidTag;
        }

        /// <summary>
        /// 発信元IDに対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>発信元ID</value>
        /// </summary>
        public SourceId PIDGroup { get; set; }

        /// <summary>
        /// 発信元タグ名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>発信元タグ名</value>
        /// </summary>
        public string PIDTag { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // An empty string comes back only when either field is null; an empty tag is still
            // formatted, giving the ID text followed by a slash.
            if (PIDGroup == null ||
                PIDTag == null)
            {
                return string.Empty;
            }
            // The ID is formatted by its own ToString, so for tag T the result is that ID text, a
            // slash, then T.
            return string.Format("{0}/{1}", PIDGroup.ToString(), PIDTag);
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            // The hash depends on the ID type's text form and on the current tag, so changing
            // either property changes it.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            InvalidDataPIDTagInSourceInfo c = obj as InvalidDataPIDTagInSourceInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            bool h = false;

            // Two null IDs match, a null on one side only is a mismatch, and otherwise the ID
            // type's Equals decides.
            if (PIDGroup == null)
            {
                e = (c.PIDGroup == null);
            }
            else
            {
                e = PIDGroup.Equals(c.PIDGroup);
            }

            if (PIDTag == null)
            {
                h = (c.PIDTag == null);
            }
            else
            {
                // The tag comparison is ordinal and case-sensitive, so tags that differ only in
                // case make the entries unequal.
                h = PIDTag.Equals(c.PIDTag);
            }

            return e && h;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataPIDTagInSourceInfo c1, InvalidDataPIDTagInSourceInfo c2)
        {
            // Object casts compare references and keep the operator from calling itself; two nulls
            // are equal.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; a null right operand
            // goes to Equals, which returns false.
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
        public static bool operator !=(InvalidDataPIDTagInSourceInfo c1, InvalidDataPIDTagInSourceInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
