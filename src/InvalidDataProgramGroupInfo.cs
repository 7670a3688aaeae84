/*
 * Holds an invalid program group as a mutable wrapper around its name string. The text form, the
 * hash code and equality all come from that string. The == and != operators defer to Equals after
 * handling references and null.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataProgramGroupInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataProgramGroupInfo()
        {
            // The group name starts as an empty string rather than null.
            ProgramGroup = string.Empty;
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="programGroup">プログラムグループ名</param>
        public InvalidDataProgramGroupInfo(string programGroup)
        {
            // A null name is refused, while an empty name is accepted.
            if (programGroup == null)
            {
                throw new ArgumentNullException("programGroup");
            }

            ProgramGroup = programGroup;
        }

        /// <summary>
        /// プログラムグループ名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>プログラムグループ名</value>
        /// </summary>
        public string ProgramGroup { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // Only null is mapped to an empty string; any other value, including an empty one, is
            // returned as is, so the hash equals the string's own hash.
            if (ProgramGroup == null)
            {
                return string.Empty;
            }
            return ProgramGroup;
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
            InvalidDataProgramGroupInfo c = obj as InvalidDataProgramGroupInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            // Two null names match; otherwise string.Equals compares ordinally and
            // case-sensitively.
            if (ProgramGroup == null)
            {
                e = (c.ProgramGroup == null);
            }
            else
            {
                e = ProgramGroup.Equals(c.ProgramGroup);
            }

            return e;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataProgramGroupInfo c1, InvalidDataProgramGroupInfo c2)
        {
            // The object casts compare references and prevent recursion; the same instance or two
            // nulls give true.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; a null right operand
            // reaches Equals, which returns false.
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
        public static bool operator !=(InvalidDataProgramGroupInfo c1, InvalidDataProgramGroupInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
