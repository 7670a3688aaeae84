/*
 * Represents a product version as three integers plus a comment. Compile-time constants define the
 * current release (1.7.10), the first supported release (1.1.10) and named releases from 1.2.0
 * through 1.7.10, and each is exposed as a static readonly instance that AccessLibVersion copies.
 * Instances come either from the four-value constructor or from a "major.minor.maintenance" string
 * read by TryParse; the string constructor wraps TryParse and turns its failures into exceptions.
 * ToString and the four ordering operators use only the three numbers. The DataMember properties
 * carry the numbers and comment through data contract serialization.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    /// <summary>
    /// 各製品のバージョンを表すクラス
    /// </summary>
    [DataContract]
    public class ProductVersion
    {
        /// <summary>
        /// 現在のメジャーバージョン
        /// </summary>
        private const int CurrentMajorVersion = 1;

        /// <summary>
        /// 現在のマイナーバージョン
        /// </summary>
        private const int CurrentMinorVersion = 7;

        /// <summary>
        /// 現在のメンテナンスバージョン
        /// </summary>
        private const int CurrentMaintenanceVersion = 10;

        /// <summary>
        /// 現在のバージョンに関するコメント
        /// </summary>
        private const string CurrentVersionComment = "";

        /// <summary>
        /// 最初のサポートバージョンのメジャーバージョン
        /// </summary>
        private const int FirstMajorVersion = 1;

        /// <summary>
        /// 最初のサポートバージョンのマイナーバージョン
        /// </summary>
        private const int FirstMinorVersion = 1;

        /// <summary>
        /// 最初のサポートバージョンのメンテナンスバージョン
        /// </summary>
        private const int FirstMaintenanceVersion = 10;

        /// <summary>
        /// 最初のサポートバージョンに関するコメント
        /// </summary>
        private const string FirstVersionComment = "";

        /// <summary>
        /// R1.02.00バージョンのメジャーバージョン
        /// </summary>
        private const int R10200MajorVersion = 1;

        /// <summary>
        /// R1.02.00バージョンのマイナーバージョン
        /// </summary>
        private const int R10200MinorVersion = 2;

        /// <summary>
        /// R1.02.00バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10200MaintenanceVersion = 0;

        /// <summary>
        /// R1.02.00バージョンに関するコメント
        /// </summary>
        private const string R10200VersionComment = "";

        /// <summary>
        /// R1.05.00バージョンのメジャーバージョン
        /// </summary>
        private const int R10500MajorVersion = 1;

        /// <summary>
        /// R1.05.00バージョンのマイナーバージョン
        /// </summary>
        private const int R10500MinorVersion = 5;

        /// <summary>
        /// R1.05.00バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10500MaintenanceVersion = 0;

        /// <summary>
        /// R1.05.00バージョンに関するコメント
        /// </summary>
        private const string R10500VersionComment = "";

        /// <summary>
        /// R1.05.10バージョンのメジャーバージョン
        /// </summary>
        private const int R10510MajorVersion = 1;

        /// <summary>
        /// R1.05.10バージョンのマイナーバージョン
        /// </summary>
        private const int R10510MinorVersion = 5;

        /// <summary>
        /// R1.05.10バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10510MaintenanceVersion = 10;

        /// <summary>
        /// R1.05.10バージョンに関するコメント
        /// </summary>
        private const string R10510VersionComment = "";

        /// <summary>
        /// R1.05.20バージョンのメジャーバージョン
        /// </summary>
        private const int R10520MajorVersion = 1;

        /// <summary>
        /// R1.05.20バージョンのマイナーバージョン
        /// </summary>
        private const int R10520MinorVersion = 5;

        /// <summary>
        /// R1.05.20バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10520MaintenanceVersion = 20;

        /// <summary>
        /// R1.05.20バージョンに関するコメント
        /// </summary>
        private const string R10520VersionComment = "";

        /// <summary>
        /// R1.06.00バージョンのメジャーバージョン
        /// </summary>
        private const int R10600MajorVersion = 1;

        /// <summary>
        /// R1.06.00バージョンのマイナーバージョン
        /// </summary>
        private const int R10600MinorVersion = 6;

        /// <summary>
        /// R1.06.00バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10600MaintenanceVersion = 0;

        /// <summary>
        /// R1.06.00バージョンに関するコメント
        /// </summary>
        private const string R10600VersionComment = "";

        /// <summary>
        /// R1.07.00バージョンのメジャーバージョン
        /// </summary>
        private const int R10700MajorVersion = 1;

        /// <summary>
        /// R1.07.00バージョンのマイナーバージョン
        /// </summary>
        private const int R10700MinorVersion = 7;

        /// <summary>
        /// R1.07.00バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10700MaintenanceVersion = 0;

        /// <summary>
        /// R1.07.00バージョンに関するコメント
        /// </summary>
        private const string R10700VersionComment = "";

        /// <summary>
        /// R1.07.10バージョンのメジャーバージョン
        /// </summary>
        private const int R10710MajorVersion = 1;

        /// <summary>
        /// R1.07.10バージョンのマイナーバージョン
        /// </summary>
        private const int R10710MinorVersion = 7;

        /// <summary>
        /// R1.07.10バージョンのメンテナンスバージョン
        /// </summary>
        private const int R10710MaintenanceVersion = 10;

        /// <summary>
        /// R1.07.10バージョンに関するコメント
        /// </summary>
        private const string R10710VersionComment = "";

        /// <summary>
        /// 現在のバージョン
        /// </summary>
        public static readonly ProductVersion CurrentProductVersion =
            new ProductVersion(
                CurrentMajorVersion,
                CurrentMinorVersion,
                CurrentMaintenanceVersion,
                CurrentVersionComment);

        /// <summary>
        /// 最初のサポートバージョン
        /// </summary>
        public static readonly ProductVersion FirstProductVersion =
            new ProductVersion(
                FirstMajorVersion,
                FirstMinorVersion,
                FirstMaintenanceVersion,
                FirstVersionComment);

        /// <summary>
        /// R1.02.00バージョン
        /// </summary>
        public static readonly ProductVersion R10200ProductVersion =
            new ProductVersion(
                R10200MajorVersion,
                R10200MinorVersion,
                R10200MaintenanceVersion,
                R10200VersionComment);

        /// <summary>
        /// R1.05.00バージョン
        /// </summary>
        public static readonly ProductVersion R10500ProductVersion =
            new ProductVersion(
                R10500MajorVersion,
                R10500MinorVersion,
                R10500MaintenanceVersion,
                R10500VersionComment);

        /// <summary>
        /// R1.05.10バージョン
        /// </summary>
        public static readonly ProductVersion R10510ProductVersion =
            new ProductVersion(
                R10510MajorVersion,
                R10510MinorVersion,
                R10510MaintenanceVersion,
                R10510VersionComment);
        
        /// <summary>
        /// R1.05.20バージョン
        /// </summary>
        public static readonly ProductVersion R10520ProductVersion =
            new ProductVersion(
                R10520MajorVersion,
                R10520MinorVersion,
                R10520MaintenanceVersion,
                R10520VersionComment);

        /// <summary>
        /// R1.06.00バージョン
        /// </summary>
        public static readonly ProductVersion R10600ProductVersion =
            new ProductVersion(
                R10600MajorVersion,
                R10600MinorVersion,
                R10600MaintenanceVersion,
                R10600VersionComment);

        /// <summary>
        /// R1.07.00バージョン
        /// </summary>
        public static readonly ProductVersion R10700ProductVersion =
            new ProductVersion(
                R10700MajorVersion,
                R10700MinorVersion,
                R10700MaintenanceVersion,
                R10700VersionComment);

        /// <summary>
        /// R1.07.10バージョン
        /// </summary>
        public static readonly ProductVersion R10710ProductVersion =
            new ProductVersion(
                R10710MajorVersion,
                R10710MinorVersion,
                R10710MaintenanceVersion,
                R10710VersionComment);

        /// <summary>
        /// バージョンの区切り文字
        /// </summary>
        private const char Separator = '.';

        /// <summary>
        /// バージョン文字列のセグメントの数
        /// </summary>
        private const int NumberCount = 3;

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
        public ProductVersion(int majorVersion, int minorVersion, int maintenanceVersion, string comment)
        {
            // Values are stored unchecked. The static instances above call this constructor with
            // const values, which need no runtime initialization, so field declaration order does
            // not matter.
            this.MajorVersion = majorVersion;
            this.MinorVersion = minorVersion;
            this.MaintenanceVersion = maintenanceVersion;
            this.Comment = comment;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="versionName">製品のバージョン名</param>
        public ProductVersion(string versionName)
        {
            // Null or empty input is rejected here with ArgumentException before TryParse runs, so
            // TryParse's own argument check is never reached from this path.
            if (string.IsNullOrEmpty(versionName))
            {
                throw new ArgumentException("versionName cannot be null or empty.");
            }

            ProductVersion result;
            // A string that cannot be split into exactly three integers, such as "1.7" or "1.7.x",
            // ends in a FormatException.
            if (TryParse(versionName, out result) == false)
            {
                throw new FormatException("The format of versionName is invalid.");
            }

            // Only the three numbers are copied from the temporary instance that TryParse built;
            // that instance is then discarded.
            this.MajorVersion = result.MajorVersion;
            this.MinorVersion = result.MinorVersion;
            this.MaintenanceVersion = result.MaintenanceVersion;
        }
        
        /// <summary>
        /// <see cref="ProductVersion"/>のメンバの値をピリオドで区切った文字列を返却します<br/>
        /// ※コメントは含まない
        /// </summary>
        /// <returns>ピリオドで区切られたバージョン情報</returns>
        public override string ToString()
        {
            // Invariant culture fixes the digit formatting. For CurrentProductVersion this yields
            // "1.7.10", and for non-negative parts the string parses back through TryParse to the
            // same three numbers.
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
        /// <param name="lhs">比較対象の<see cref="ProductVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="ProductVersion"/>インスタンス</param>
        /// <returns>小さければ<see langword="true"/></returns>
        public static bool operator <(ProductVersion lhs, ProductVersion rhs)
        {
            // These null checks compare references, since the class defines no == operator. A null
            // on either side throws ArgumentNullException.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // Parts are compared as major, then minor, then maintenance, and the first unequal
            // pair settles the answer. Example: R10520ProductVersion (1.5.20) <
            // R10600ProductVersion (1.6.0) is decided by the minor part, 5 against 6, so the
            // larger maintenance number 20 does not matter.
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

            // All three parts are equal, so the strict comparison is false whatever the comments
            // hold.
            return false;
        }

        /// <summary>
        /// 「&lt;=」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="ProductVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="ProductVersion"/>インスタンス</param>
        /// <returns>等しいもしくは小さければ<see langword="true"/></returns>
        public static bool operator <=(ProductVersion lhs, ProductVersion rhs)
        {
            // Either null argument throws, following the same rule as the other operators.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // Differing parts decide with strict less-than, just as in the < operator. Only the
            // equal case returns a different result.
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

            // Equal parts make <= true. For example, CurrentProductVersion <= R10710ProductVersion
            // holds because both are 1.7.10.
            return true;
        }

        /// <summary>
        /// 「>」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="ProductVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="ProductVersion"/>インスタンス</param>
        /// <returns>大きければ<see langword="true"/></returns>
        public static bool operator >(ProductVersion lhs, ProductVersion rhs)
        {
            // A null on either side throws; null is not compared as the smallest value.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // The first unequal part decides with strict greater-than. Example:
            // CurrentProductVersion (1.7.10) > FirstProductVersion (1.1.10) is settled at the
            // minor part, 7 against 1.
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

            // Equal parts give false, matching the < operator, so neither strict operator holds
            // for equal versions.
            return false;
        }

        /// <summary>
        /// 「&gt;=」オペレータ
        /// </summary>
        /// <param name="lhs">比較対象の<see cref="ProductVersion"/>インスタンス</param>
        /// <param name="rhs">比較先の<see cref="ProductVersion"/>インスタンス</param>
        /// <returns>等しいもしくは大きければ<see langword="true"/></returns>
        public static bool operator >=(ProductVersion lhs, ProductVersion rhs)
        {
            // Either null argument throws, following the same rule as the other operators.
            if (lhs == null)
            {
                throw new ArgumentNullException("lhs");
            }

            if (rhs == null)
            {
                throw new ArgumentNullException("rhs");
            }

            // Example: R10510ProductVersion (1.5.10) >= R10500ProductVersion (1.5.0) passes the
            // equal major and minor parts and returns true at maintenance, 10 against 0.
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

            // Equal parts make >= true. Together with <=, both hold exactly when all three numbers
            // match.
            return true;
        }

        /// <summary>
        /// バージョン文字列を<see cref="ProductVersion"/>クラスにパースします
        /// </summary>
        /// <param name="s">バージョン文字列</param>
        /// <param name="result">結果</param>
        /// <returns>パース結果</returns>
        public static bool TryParse(string s, out ProductVersion result)
        {
            // The argument goes through ArgumentChecker.CheckNullOrEmpty before any splitting.
            ArgumentChecker.CheckNullOrEmpty(s, "s");

            // result is cleared first so that every false return below leaves the out parameter
            // null.
            result = null;

            // Split keeps empty segments. For example, "1..7" gives three pieces with an empty
            // middle one, which int.TryParse then rejects.
            string[] files = s.Split(Separator);

            if (files.Count() != NumberCount)
            {
                return false;
            }

            int majorVersion = -1;
            // int.TryParse uses the current culture and accepts surrounding whitespace and a
            // leading sign, so " 1.-2.3" parses to 1, -2 and 3. A segment beyond the Int32 range
            // fails and returns false.
            if (int.TryParse(files[0], out majorVersion) == false)
            {
                return false;
            }

            int minorVersion = -1;
            // The minor part follows the same rules; for "1.7.10", this segment yields 7.
            if (int.TryParse(files[1], out minorVersion) == false)
            {
                return false;
            }

            int maintenanceVersion = -1;
            // The maintenance part is parsed last; for "1.7.10", this segment yields 10.
            if (int.TryParse(files[2], out maintenanceVersion) == false)
            {
                return false;
            }

            // The new instance always takes the first supported version's comment constant, never
            // text from the input. For example, "1.5.20" yields the numbers 1, 5 and 20.
            result = new ProductVersion(majorVersion, minorVersion, maintenanceVersion, FirstVersionComment);
            return true;
        }
    }
}
