/*
 * Data contract surrogate for a tuning parameter row, holding its id, its file path and a cell
 * dictionary keyed by string. KnownType lets the serializer handle CellSurrogated values stored
 * behind ICellSurrogated.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter {
    /// <summary>
    /// TuningParameterRowのサロゲートです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(CellSurrogated))]
    public class TuningParameterRowSurrogated : IRowSurrogated {
        /// <summary>
        /// ファイルのパス
        /// </summary>
        [DataMember]
        public Rpr Path { get; private set; }
        /// <summary>
        /// TuningParameterRowのセル辞書
        /// </summary>
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }
        /// <summary>
        /// TuningParameterRowのID
        /// </summary>
        [DataMember]
        public TuningParameterId Id { get; private set; }

        /// <summary>
        /// オブジェクトを初期化します。
        /// </summary>
        /// <param name="id">TuningParameterRowのID</param>
        /// <param name="path">ファイルのパス</param>
        public TuningParameterRowSurrogated(TuningParameterId id, Rpr path) {
            this.Id = id;
            this.Path = path;
            // Starts empty. The setter is private but the dictionary itself is mutable, so cells
            // are added through the CellDic getter after construction.
            this.CellDic = new Dictionary<string, ICellSurrogated>();
        }
    }
}
