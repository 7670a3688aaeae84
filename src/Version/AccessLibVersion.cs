/*
 * Represents a three-part access library version (major, minor, maintenance) plus a comment,
 * serializable as a data contract through its DataMember properties. Each static instance copies
 * the numbers and comment of the matching ProductVersion static, so both classes describe the same
 * releases with the same values. ToString formats the three numbers. The four ordering operators
 * compare those numbers part by part, most significant first, and none of them reads the comment.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    /// <summary>
    /// アクセスライブラリのバージョンを表すクラス
    /// </summary>
    [DataContract]
    public class AccessLibVersion
    {
        /// <summary>
        /// 現在のバージョン
        /// </summary>
        public static readonly AccessLibVersion CurrentAccessLibVersion =
            new AccessLibVersion(
                ProductVersion.CurrentProductVersion.MajorVersion,
                ProductVersion.CurrentProductVersion.MinorVersion,
                ProductVersion.CurrentProductVersion.MaintenanceVersion,
                ProductVersion.CurrentProductVersion.Comment);

        /// <summary>
        /// 最初のサポートバージョン
        /// </summary>
        public static readonly AccessLibVersion FirstAccessLibVersion =
            new AccessLibVersion(
                ProductVersion.FirstProductVersion.MajorVersion,
                ProductVersion.FirstProductVersion.MinorVersion,
                ProductVersion.FirstProductVersion.MaintenanceVersion,
                ProductVersion.FirstProductVersion.Comment);

        /// <summary>
        /// R1.02.00バージョン
        /// </summary>
        public static readonly AccessLibVersion R10200AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10200ProductVersion.MajorVersion,
                ProductVersion.R10200ProductVersion.MinorVersion,
                ProductVersion.R10200ProductVersion.MaintenanceVersion,
                ProductVersion.R10200ProductVersion.Comment);

        /// <summary>
        /// R1.05.00バージョン
        /// </summary>
        public static readonly AccessLibVersion R10500AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10500ProductVersion.MajorVersion,
                ProductVersion.R10500ProductVersion.MinorVersion,
                ProductVersion.R10500ProductVersion.MaintenanceVersion,
                ProductVersion.R10500ProductVersion.Comment);

        /// <summary>
        /// R1.05.10バージョン
        /// </summary>
        public static readonly AccessLibVersion R10510AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10510ProductVersion.MajorVersion,
                ProductVersion.R10510ProductVersion.MinorVersion,
                ProductVersion.R10510ProductVersion.MaintenanceVersion,
                ProductVersion.R10510ProductVersion.Comment);
        
        /// <summary>
        /// R1.05.20バージョン
        /// </summary>
        public static readonly AccessLibVersion R10520AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10520ProductVersion.MajorVersion,
                ProductVersion.R10520ProductVersion.MinorVersion,
                ProductVersion.R10520ProductVersion.MaintenanceVersion,
                ProductVersion.R10520ProductVersion.Comment);

        /// <summary>
        /// R1.06.00バージョン
        /// </summary>
        public static readonly AccessLibVersion R10600AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10600ProductVersion.MajorVersion,
                ProductVersion.R10600ProductVersion.MinorVersion,
                ProductVersion.R10600ProductVersion.MaintenanceVersion,
                ProductVersion.R10600ProductVersion.Comment);

        /// <summary>
        /// R1.07.00バージョン
        /// </summary>
        public static readonly AccessLibVersion R10700AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10700ProductVersion.MajorVersion,
                ProductVersion.R10700ProductVersion.MinorVersion,
                ProductVersion.R10700ProductVersion.MaintenanceVersion,
                ProductVersion.R10700ProductVersion.Comment);

        /// <summary>
        /// R1.07.10バージョン
        /// </summary>
        public static readonly AccessLibVersion R10710AccessLibVersion =
            new AccessLibVersion(
                ProductVersion.R10710ProductVersion.MajorVersion,
                ProductVersion.R10710ProductVersion.MinorVersion,
                ProductVersion.R10710ProductVersion.MaintenanceVersion,
                ProductVersion.R10710ProductVersion.Comment);

        // DataMember（データコントラクトの名前空間にメンバ属性が定義される）
        /// <summary>
        /// メジャーバージョン
        /// </summary>
        [DataMember]
        public int MajorVersion { get; private set; }

        /// <summary>
        /// マイナーバージョン
        /// </summary>
        [DataMember]
        public int MinorVersion { get; private set; }

        /// <summary>
        /// メンテナンスバージョン
        /// </summary>
        [DataMember]
        public int MaintenanceVersion { get; private set; }

        /// <summary>
        /// コメント
        /// </summary>
        [DataMember]
        public string Comment { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="minorVersion">マイナーバージョン</param>
        /// <param name="maintenanceVersion">メンテナンスバージョン</param>
        /// <param name="comment">コメント</param>
        public AccessLibVersion(int majorVersion, int minorVersion, int maintenanceVersion, string comment)
        {
            // Values are stored exactly as given, with no range or null check, so negative parts
            // or a null comment are accepted.
            this.MajorVersion = majorVersion;
            this.MinorVersion = minorVersion;
            this.MaintenanceVersion = maintenanceVersion;
            this.Comment = comment;
        }

        /// <summary>
        /// <see cref="ProductVersion"/>のメンバの値をピリオドで区切った文字列を返却します<br/>
        /// ※コメントは含まない
        /// </summary>
        /// <returns>ピリオドで区切られたバージョン情報</returns>
        public override string ToString()
        {
            // Invariant culture keeps the digit formatting independent of the machine's settings.
            // For CurrentAccessLibVersion, built from 1, 7 and 10, this returns "1.7.10" with no
            // comment appended.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0}.{1}.{2}",
                MajorVersion,
                MinorVersion,
                MaintenanceVersion);
        }

        /// <summary>
        /// 「<」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <returns>小さければ<see langword="true"/></returns>
        public static bool operator <(AccessLibVersion lhs, AccessLibVersion rhs)
        {
            // These null checks compare references, since the class defines no == operator. A null
            // on either side throws ArgumentNullException instead of being ordered first.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // Parts are compared as major, then minor, then maintenance, and the first pair that
            // differs decides the result. Example: 1.5.20 < 1.7.0 stops at the minor part, 5
            // against 7, and returns true without looking at 20 and 0.
            if (lhs.MajorVersion != rhs.MajorVersion)
            {
                return lhs.MajorVersion < rhs.MajorVersion;
            }

            if (lhs.MinorVersion != rhs.MinorVersion)
            {
                return lhs.MinorVersion < rhs.MinorVersion;
            }

            if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
            {
                return lhs.MaintenanceVersion < rhs.MaintenanceVersion;
            }

            // Reaching this line means all three parts are equal, so strict less-than is false.
            // Two versions with equal numbers but different comments are treated as equal.
            return false;
        }

        /// <summary>
        /// 「&lt;=」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <returns>等しいもしくは小さければ<see langword="true"/></returns>
        public static bool operator <=(AccessLibVersion lhs, AccessLibVersion rhs)
        {
            // Null handling is the same as in the < operator: either null argument throws.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // The first differing part decides with strict less-than, exactly as in the <
            // operator. Only the all-equal case below gives a different answer.
            if (lhs.MajorVersion != rhs.MajorVersion)
            {
                return lhs.MajorVersion < rhs.MajorVersion;
            }

            if (lhs.MinorVersion != rhs.MinorVersion)
            {
                return lhs.MinorVersion < rhs.MinorVersion;
            }

            if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
            {
                return lhs.MaintenanceVersion < rhs.MaintenanceVersion;
            }

            // All three parts are equal, so <= is true. For example, CurrentAccessLibVersion <=
            // R10710AccessLibVersion holds because both are 1.7.10.
            return true;
        }

        /// <summary>
        /// 「>」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <returns>大きければ<see langword="true"/></returns>
        public static bool operator >(AccessLibVersion lhs, AccessLibVersion rhs)
        {
            // A null argument throws here too, rather than making the comparison return false.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // Mirrors the < operator with the direction reversed: the first differing part decides
            // with strict greater-than. Example: 1.7.10 > 1.1.10 is settled at the minor part, 7
            // against 1.
            if (lhs.MajorVersion != rhs.MajorVersion)
            {
                return lhs.MajorVersion > rhs.MajorVersion;
            }

            if (lhs.MinorVersion != rhs.MinorVersion)
            {
                return lhs.MinorVersion > rhs.MinorVersion;
            }

            if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
            {
                return lhs.MaintenanceVersion > rhs.MaintenanceVersion;
            }

            // Equal parts give false. For any two non-null versions, exactly one of these holds:
            // <, >, or all three parts equal.
            return false;
        }

        /// <summary>
        /// 「&gt;=」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="AccessLibVersion"/>インスタンス</param>
        /// <returns>等しいもしくは大きければ<see langword="true"/></returns>
        public static bool operator >=(AccessLibVersion lhs, AccessLibVersion rhs)
        {
            // Null arguments throw here as well, so callers must handle null before comparing.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // The first differing part decides with strict greater-than, as in the > operator.
            // Example: FirstAccessLibVersion (1.1.10) >= R10200AccessLibVersion (1.2.0) stops at
            // the minor part, 1 against 2, and returns false.
            if (lhs.MajorVersion != rhs.MajorVersion)
            {
                return lhs.MajorVersion > rhs.MajorVersion;
            }

            if (lhs.MinorVersion != rhs.MinorVersion)
            {
                return lhs.MinorVersion > rhs.MinorVersion;
            }

            if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
            {
                return lhs.MaintenanceVersion > rhs.MaintenanceVersion;
            }

            // All parts equal gives true. A version compared with itself is therefore true for >=
            // and <=, and false for < and >.
            return true;
        }
    }
}
