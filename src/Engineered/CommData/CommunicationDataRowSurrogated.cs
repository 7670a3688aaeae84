/*
 * Holds one communication data row in a form the data contract serializer can write and read: its
 * communication data type, its id, a path and a dictionary of cells keyed by string. The KnownType
 * attributes register CellSurrogated and IOSignalId as concrete types the serializer may meet in
 * the members declared by interface or base type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// CommunicationDataRowSurrogatedクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(CellSurrogated))]
    [KnownType(typeof(IOSignalId))]
    public class CommunicationDataRowSurrogated : IRowSurrogated
    {
        /// <summary>
        /// Rpr
        /// </summary>
        [DataMember]
        public Rpr Path { get; private set; }
        /// <summary>
        /// セルのディクショナリ。
        /// </summary>
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }

        /// <summary>
        /// 通信データタイプを取得または設定するプロパティです。
        /// </summary>
        [DataMember]
        public CommunicationDataType CommDataType { get; private set; }

        /// <summary>
        /// 通信データIDを取得または設定するプロパティです。
        /// </summary>
        [DataMember]
        public CommunicationDataId Id { get; private set; }

        /// <summary>
        /// <see cref="CommunicationDataRowSurrogated"/>クラスのインスタンスを初期化します。
        /// </summary>
        public CommunicationDataRowSurrogated(CommunicationDataType commDataType, CommunicationDataId id, Rpr path)
        {
            CommDataType = commDataType;
            Id = id;
            Path = path;

            // The dictionary starts empty, and its setter is private, so outside code can fill
            // this instance but cannot replace it.
            CellDic = new Dictionary<string, ICellSurrogated>();
        }
    }
}
