/*
 * Records one certification flag for an RS station as a serializable value that compares and
 * hashes by that flag alone. Unlike the other cache classes here, it implements no interface.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// RSステーションセーフティーデータキャッシュ
    /// </summary>
    [DataContract]
    public class RSStationSafetyDataCache
    {
        /// <summary>
        /// 安全認定有無
        /// </summary>
        [DataMember]
        public bool IsProfisafeCertified
        {
            get;
            private set;
        }

        /// <summary>
        /// A bool cannot be null, so no argument check is needed and both values are accepted.
        /// </summary>
        public RSStationSafetyDataCache(bool isProfisafeCertified)
        {
            IsProfisafeCertified = isProfisafeCertified;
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
            // Null and non-matching types become null and are answered with false by the typed
            // overload.
            var target = obj as RSStationSafetyDataCache;
            return Equals(target);
        }

        /// <summary>
        /// 他のオブジェクトと等しいかどうかを判断
        /// </summary>
        /// <param name="other">他のオブジェクト</param>
        /// <returns>等しける場合はＴｒｕｅ、それ以外はＦａｌｓｅ</returns>
        public bool Equals(RSStationSafetyDataCache other)
        {
            if (other == null)
            {
                return false;
            }

            // Two instances are equal exactly when both flags are true or both are false.
            if (!IsProfisafeCertified.Equals(other.IsProfisafeCertified))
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
            // Only two hash values can occur, one per flag value, which matches the two equality
            // classes.
            return new { IsProfisafeCertified }.GetHashCode();
        }
    }
}
