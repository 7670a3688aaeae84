/*
 * Holds a CI list's identifier, name and type as a data-contract value whose members are set once
 * in the constructor and only read afterwards. The constructor refuses a null identifier or name,
 * so every constructed instance carries both.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// CIリスト情報キャッシュクラス
    /// </summary>
    [DataContract]
    public class CIListInfoCache : ICIListInfoCache
    {
        /// <summary>
        /// CIリストＩＤを取得する
        /// </summary>
        [DataMember]
        public CIListId Id
        {
            get;
            private set;
        }

        /// <summary>
        /// CIリスト名を取得する
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// CIリストの種別を取得する
        /// </summary>
        [DataMember]
        public CIListType Type
        {
            get;
            private set;
        }

        /// <summary>
        /// CIリスト情報キャッシュクラスのインスタンスを初期化します
        /// </summary>
        /// <param name="id">CIリストＩＤ</param>
        /// <param name="name">CIリスト名</param>
        /// <param name="type">CIリスト</param>
        /// <exception cref="ArgumentNullException">必須パラメータがNULLの場合</exception>
        public CIListInfoCache(CIListId id, string name, CIListType type)
        {
            // Identifier and name are both checked before any property is assigned, so a rejected
            // call fills nothing; Type is stored without a check.
            if (id == null)
            {
                throw new ArgumentNullException("Id");
            }

            if (name == null)
            {
                throw new ArgumentNullException("Name");
            }

            // DataContractSerializer sets these private setters on deserialization without running
            // this constructor, so the null checks above do not cover deserialized instances.
            this.Id = id;
            this.Name = name;
            this.Type = type;
        }
    }
}
