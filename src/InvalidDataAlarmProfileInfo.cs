/*
 * Holds an invalid alarm-profile entry identified only by its alarm profile ID. Equality, hashing
 * and the text form all come from that one ID. Equals delegates to the ID type, GetHashCode hashes
 * the ToString result, and the == and != operators defer to Equals after checking references and
 * null.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataAlarmProfileInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataAlarmProfileInfo()
        {
            // The default instance carries an ID built from Guid.Empty rather than null, so
            // ToString passes through to that ID instead of returning an empty string.
            AlarmProfileId = new AlarmProfileId(Guid.Empty);
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="alarmProfileId">警報プロファイルID</param>
        public InvalidDataAlarmProfileInfo(AlarmProfileId alarmProfileId)
        {
            // A null ID is rejected here, but the public setter can still assign null later, and
            // ToString and Equals both handle that case.
            if (alarmProfileId == null)
            {
                throw new ArgumentNullException("alarmProfileId");
            }

            AlarmProfileId = alarmProfileId;
        }

        /// <summary>
        /// 警報プロファイルIDに対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>警報プロファイルID</value>
        /// </summary>
        public AlarmProfileId AlarmProfileId { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            if (AlarmProfileId == null)
            {
                return string.Empty;
            }
            // The text is whatever the ID type's ToString returns, so the hash code depends on
            // that formatting.
            return AlarmProfileId.ToString();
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
            InvalidDataAlarmProfileInfo c = obj as InvalidDataAlarmProfileInfo;
            if (c == null)
            {
                return false;
            }

            // A null ID equals only another null ID; otherwise the ID type makes the comparison.
            if (AlarmProfileId == null)
            {
                return (c.AlarmProfileId == null);
            }
            else
            {
                return AlarmProfileId.Equals(c.AlarmProfileId);
            }
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataAlarmProfileInfo c1, InvalidDataAlarmProfileInfo c2)
        {
            // The object casts compare references, so the same instance, or two nulls, gives true
            // without calling Equals.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; a null right operand is
            // passed to Equals, which returns false.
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
        public static bool operator !=(InvalidDataAlarmProfileInfo c1, InvalidDataAlarmProfileInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
