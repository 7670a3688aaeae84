/*
 * Holds the search key for logical-to-physical relations: a key name and a key type, plus a
 * project identifier and a station name that scope the search. The two-argument constructor chains
 * to the four-argument one, passing a project identifier built from Guid.Empty and
 * StationName.Empty. Callers that search by key alone therefore get those empty scope values
 * instead of unset properties.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// 論物紐づき検索キークラスを表現するドメインクラスの実装
    /// </summary>
    [DataContract]
    public class LogicalPhysicalRelationQuery
    {
        /// <summary>
        /// プロジェクト識別子(GUID)
        /// </summary>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// ステーション名
        /// </summary>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// 論理名称
        /// </summary>
        [DataMember]
        public string KeyName { get; private set; }

        /// <summary>
        /// キー種別
        /// </summary>
        [DataMember]
        public LogicalPhysicalRelationKeyType KeyType { get; private set; }

        /// <summary>
        /// 論物紐づき検索キークラスを生成するコンストラクタ
        /// </summary>
        /// <param name="keyName">論理名称</param>
        /// <param name="keyType">キー種別</param>
        public LogicalPhysicalRelationQuery(string keyName, LogicalPhysicalRelationKeyType keyType)
            : this(new SystemProjectId(Guid.Empty), StationName.Empty, keyName, keyType)
        {

        }

        /// <summary>
        /// 論物紐づき検索キークラスを生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクト識別子(GUID)</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="keyName">論理名称</param>
        /// <param name="keyType">キー種別</param>
        public LogicalPhysicalRelationQuery(SystemProjectId systemProjectId, StationName stationName, string keyName, LogicalPhysicalRelationKeyType keyType)
        {
            // All four values are stored as given, with no validation. The private setters keep
            // them fixed after construction for outside code.
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.KeyName = keyName;
            this.KeyType = keyType;
        }
    }
}
