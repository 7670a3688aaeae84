/*
 * Carries one IO module row in a serializable form: an IO_ModuleId, an Rpr location and a cell
 * dictionary keyed by column name. The ID and Rpr have private setters and are fixed at
 * construction. The dictionary itself stays open, so callers fill it through its own Add or
 * indexer.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOMの情報が格納されているRow
    /// </summary>
    [DataContract]
    [KnownType(typeof(CellSurrogated))]
    public class IOMRowSurrogated : IRowSurrogated
    {
        /// <summary>
        /// Rprを取得する
        /// </summary>
        [DataMember]
        public Rpr Path { get; private set; }

        /// <summary>
        /// CellDicを取得する
        /// KeyであるColumnNameを自分で作成して登録する
        /// </summary>
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }

        /// <summary>
        /// IO_Moduleと一意に識別する情報のIDを取得する
        /// </summary>
        [DataMember]
        public IO_ModuleId Id { get; private set; }

        /// <summary>
        /// IDとtupの設定
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="path">TUP</param>
        public IOMRowSurrogated(IO_ModuleId id, Rpr path)
        {
            this.Id = id;
            this.Path = path;
            // Created empty here so callers can add cells right after construction without a null
            // check.
            this.CellDic = new Dictionary<string, ICellSurrogated>();
        }
    }
}
