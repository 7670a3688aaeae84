/*
 * Holds an RS station's type string as a serializable value compared by that string alone.
 * Equals(object) narrows to the typed overload, and the hash comes from the same string, so equal
 * instances hash alike.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// RSステーションメタ情報キャッシュ
    /// </summary>
    [DataContract]
    public class RSStationMetaCache : IRSStationMetaCache
    {
        /// <summary>
        /// ステーション種別を取得します
        /// </summary>
        [DataMember]
        public string StationType
        {
            get;
            private set;
        }

        /// <summary>
        /// Null is rejected before assignment, so the typed Equals can call StationType.Equals
        /// without a guard.
        /// </summary>
        public RSStationMetaCache(string stationType)
        {
            ArgumentChecker.CheckNull(stationType, "stationType");

            StationType = stationType;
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
            // Null or an object of another type becomes null here and therefore compares unequal.
            var target = obj as RSStationMetaCache;

            return Equals(target);
        }

        /// <summary>
        /// 他のオブジェクトと等しいかどうかを判断
        /// </summary>
        /// <param name="other">他のオブジェクト</param>
        /// <returns>等しける場合はＴｒｕｅ、それ以外はＦａｌｓｅ</returns>
        public bool Equals(RSStationMetaCache other)
        {
            if (other == null)
            {
                return false;
            }

            // Ordinal, case-sensitive comparison: "Main" and "main" are different station types.
            if (!StationType.Equals(other.StationType))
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
            // Derives the hash from StationType only, which matches exactly what Equals compares.
            return new { StationType }.GetHashCode();
        }
    }
}
