/*
 * Holds an invalid IO tag located in an FCS, identified by a system project name, an FCS station
 * name and an IO tag name. Equals compares the three name objects pair by pair. GetHashCode hashes
 * the slash-joined names from ToString. The == and != operators go through Equals after checking
 * references and null.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataIOTagInFCSInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataIOTagInFCSInfo()
        {
            // The defaults are name objects built from empty strings rather than nulls, so
            // ToString on a fresh instance takes the formatting path instead of the early empty
            // return.
            VPProject = new SystemProjectName(string.Empty);
            FCS = new StationName(string.Empty);
            IOTag = new IOTagName(string.Empty);
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="vpProject">システムプロジェクト名</param>
        /// <param name="fcs">FCS名</param>
        /// <param name="ioTag">IOタグ名</param>
        public InvalidDataIOTagInFCSInfo(SystemProjectName vpProject, StationName fcs, IOTagName ioTag)
        {
            // All three parts are required; the checks run in the order project, FCS, IO tag, and
            // each null is reported with its own parameter name.
            if (vpProject == null)
            {
                throw new ArgumentNullException("vpProject");
            }
            if (fcs == null)
            {
                throw new ArgumentNullException("fcs");
            }
            if (ioTag == null)
            {
                throw new ArgumentNullException("ioTag");
            }

            VPProject = vpProject;
            FCS = fcs;
            IOTag = ioTag;
        }

        /// <summary>
        /// システムプロジェクト名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>システムプロジェクト名</value>
        /// </summary>
        public SystemProjectName VPProject { get; set; }

        /// <summary>
        /// FCS名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>FCS名</value>
        /// </summary>
        public StationName FCS { get; set; }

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
            // Only the three objects are checked, not their Name values; string.Format renders a
            // null Name as an empty segment rather than throwing.
            if (VPProject == null || FCS == null || IOTag == null)
            {
                return string.Empty;
            }
            // With project PRJ, FCS ST1 and tag TAG1 this yields PRJ/ST1/TAG1.
            return string.Format("{0}/{1}/{2}", VPProject.Name, FCS.Name, IOTag.Name);
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            // The hash follows the current names, so changing a property while the instance is
            // held in a hashed collection changes its hash there.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            InvalidDataIOTagInFCSInfo c = obj as InvalidDataIOTagInFCSInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            bool h = false;
            bool i = false;

            // For each field, two nulls match, a null on one side only is a mismatch, and
            // otherwise the name type's own Equals decides.
            if (VPProject == null)
            {
                e = (c.VPProject == null);
            }
            else
            {
                e = VPProject.Equals(c.VPProject);
            }

            if (FCS == null)
            {
                h = (c.FCS == null);
            }
            else
            {
                h = FCS.Equals(c.FCS);
            }

            if (IOTag == null)
            {
                i = (c.IOTag == null);
            }
            else
            {
                i = IOTag.Equals(c.IOTag);
            }

            // The project, the FCS and the IO tag must all match.
            return e && h && i;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataIOTagInFCSInfo c1, InvalidDataIOTagInFCSInfo c2)
        {
            // Object casts compare references and keep the operator from calling itself; the same
            // instance or two nulls are equal.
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
        public static bool operator !=(InvalidDataIOTagInFCSInfo c1, InvalidDataIOTagInFCSInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
