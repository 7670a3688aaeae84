/*
 * Holds a safety communication list's identifier and name as a serializable value fixed at
 * construction. It overrides no equality, so instances compare by reference.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// セーフティ通信リスト情報キャッシュクラス
    /// </summary>
    [DataContract]
    public class SafetyCommDataListInfoCache : ISafetyCommDataListInfoCache
    {
        /// <summary>
        /// セーフティ通信リストＩＤを取得する
        /// </summary>
        [DataMember]
        public SafetyCommDataListId Id
        {
            get;
            private set;
        }

        /// <summary>
        /// セーフティ通信リスト名を取得する
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// セーフティ通信リスト情報キャッシュクラスのインスタンスを生成
        /// </summary>
        /// <param name="safetyCommDataListid">セーフティ通信リストＩＤ</param>
        /// <param name="name">セーフティ通信リスト名</param>
        /// <exception cref="ArgumentNullException">必須パラメータがNULLの場合</exception>
        public SafetyCommDataListInfoCache(SafetyCommDataListId safetyCommDataListid,string name)
        {
            // Both arguments are checked before either property is set, so a rejected call assigns
            // nothing. Because the ID is checked first, a call with both arguments null reports
            // safetyCommDataListid.
            ArgumentChecker.CheckNull(safetyCommDataListid, "safetyCommDataListid");
            ArgumentChecker.CheckNull(name, "name");

            this.Id = safetyCommDataListid;
            this.Name = name;
        }
    }
}
