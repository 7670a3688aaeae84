/*
 * Holds an invalid operator-guide entry of an alarm profile: the profile ID together with a system
 * project name, a station name and an element number. Equals compares all four fields with
 * null-aware checks. GetHashCode hashes the slash-separated text from ToString, which leaves out
 * the profile ID. The == and != operators route through Equals after handling references and null.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataAlarmProfileOperatorGuideInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataAlarmProfileOperatorGuideInfo()
        {
            // By default only the ID gets a value; with the three name fields null, ToString on a
            // fresh instance returns an empty string.
            AlarmProfileId = new AlarmProfileId(Guid.Empty);
            VPProject = null;
            StationName = null;
            ElementNumber = null;
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="alarmProfileId">警報プロファイルID</param>
        /// <param name="vpProject">システムプロジェクト名</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="elementNumber">エレメント番号</param>
        public InvalidDataAlarmProfileOperatorGuideInfo(AlarmProfileId alarmProfileId, SystemProjectName vpProject, StationName stationName, TagName elementNumber)
        {
            // Only the profile ID is checked; the project, station and element values may be null
            // and are stored as given.
            if (alarmProfileId == null)
            {
                throw new ArgumentNullException("alarmProfileId");
            }

            AlarmProfileId = alarmProfileId;
            VPProject = vpProject;
            StationName = stationName;
            ElementNumber = elementNumber;
        }

        /// <summary>
        /// 警報プロファイルIDに対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>警報プロファイルID</value>
        /// </summary>
        public AlarmProfileId AlarmProfileId { get; set; }

        /// <summary>
        /// システムプロジェクト名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>システムプロジェクト名</value>
        /// </summary>
        public SystemProjectName VPProject { get; set; }

        /// <summary>
        /// ステーション名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>ステーション名</value>
        /// </summary>
        public StationName StationName { get; set; }

        /// <summary>
        /// エレメント番号に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>エレメント番号</value>
        /// </summary>
        public TagName ElementNumber { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // A null profile ID, or any null object or null Name among the three name fields,
            // gives an empty string instead of a partly filled path.
            if (AlarmProfileId == null ||
                VPProject == null || VPProject.Name == null ||
                StationName == null || StationName.Name == null ||
                ElementNumber == null || ElementNumber.Name == null)
            {
                return string.Empty;
            }
            // With project P, station S and element E this yields P/S/E; the profile ID is not
            // part of the text.
            return string.Format("{0}/{1}/{2}", VPProject.Name, StationName.Name, ElementNumber.Name);
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            // Because the text leaves out the profile ID, entries that differ only in ID share a
            // hash code, and changing any property changes the hash.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // Null, and objects of any other type, compare as unequal.
            InvalidDataAlarmProfileOperatorGuideInfo c = obj as InvalidDataAlarmProfileOperatorGuideInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            bool h = false;
            bool i = false;
            bool l = false;

            // Each of the four fields matches when both sides are null or when the field type's
            // Equals reports a match; a null on one side only is a mismatch.
            if (AlarmProfileId == null)
            {
                e = (c.AlarmProfileId == null);
            }
            else
            {
                e = AlarmProfileId.Equals(c.AlarmProfileId);
            }

            if (VPProject == null)
            {
                h = (c.VPProject == null);
            }
            else
            {
                h = VPProject.Equals(c.VPProject);
            }

            if (StationName == null)
            {
                i = (c.StationName == null);
            }
            else
            {
                i = StationName.Equals(c.StationName);
            }

            if (ElementNumber == null)
            {
                l = (c.ElementNumber == null);
            }
            else
            {
                l = ElementNumber.Equals(c.ElementNumber);
            }

            // Every field is compared before the results are combined, and all four must match.
            return e && h && i && l;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataAlarmProfileOperatorGuideInfo c1, InvalidDataAlarmProfileOperatorGuideInfo c2)
        {
            // Casting to object compares references and keeps the operator from calling itself;
            // two null operands are equal here.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; the reverse case goes
            // to Equals, which returns false.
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
        public static bool operator !=(InvalidDataAlarmProfileOperatorGuideInfo c1, InvalidDataAlarmProfileOperatorGuideInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
