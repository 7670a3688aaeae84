/*
 * A transfer form of one I/O row: its signal id, the file path it belongs to, and a dictionary of
 * surrogated cells keyed by column name. DataContract marks all three properties for
 * serialization, with CellSurrogated declared as the known concrete cell type.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using System.Runtime.Serialization;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// @brief
    /// Dictionary&lt;string, string&gt;のデータを
    /// サービスやEngineered層で扱えるように変換したもの。
    /// </summary>
    [DataContract]
    [KnownType(typeof(CellSurrogated))]
    public class IORowSurrogated : IRowSurrogated
    {
        /// <summary>
        /// ファイルパス
        /// </summary>
        [DataMember]
        public Rpr Path { get; private set; }

        /// <summary>
        /// セルディクショナリ
        /// </summary>
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }

        /// <summary>
        /// 行Id。
        /// </summary>
        [DataMember]
        public IOSignalId Id { get; private set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public IORowSurrogated(IOSignalId id, Rpr path)
        {
            this.Id = id;
            this.Path = path;
            // The cell dictionary starts empty. Callers fill it through the returned reference,
            // since the property setter is private.
            this.CellDic = new Dictionary<string, ICellSurrogated>();
        }
    }
}
