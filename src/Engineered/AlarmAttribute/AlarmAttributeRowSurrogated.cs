/*
 * Holds one serializable row of alarm attribute data: the resource path, a module id derived from
 * that path, and the function block id, model, status, tag name and a string-keyed cell
 * dictionary. The KnownType attributes let the DataContract serializer handle CellSurrogated and
 * the module id subtypes behind the interface- and base-typed members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラーム属性定義のRow(行)を取り扱うサロゲートクラス。
    /// </summary>
    [DataContract]
    [KnownType(typeof(CellSurrogated))]
    [KnownType(typeof(ClassModuleId))]
    [KnownType(typeof(ApplicationModuleId))]
    public class AlarmAttributeRowSurrogated : IRowSurrogated
    {

        /// <summary>
        /// The private setters leave every member fixed after construction; only deserialization
        /// sets them otherwise.
        /// </summary>
        [DataMember]
        public Rpr Path { get; private set; }

        #region セルデータ

        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }

        [DataMember]
        public GuidBase ModuleId { get; private set; }
        [DataMember]
        public FunctionBlockId FbId { get; private set; }
        [DataMember]
        public string Model { get; private set; }
        [DataMember]
        public AlarmStatus Status { get; private set; }
        [DataMember]
        public string TagName { get; private set; }

        #endregion

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="path">定義Xmlからないたパス表現オブジェクト。</param>
        public AlarmAttributeRowSurrogated(
            Rpr path,
            FunctionBlockId fbId, string model, AlarmStatus status, string tagName)
        {
            this.Path = path;
            // ModuleId comes from the path rather than from a separate argument, so the two always
            // agree for a constructed instance.
            this.ModuleId = PathParser.GetModuleId(path);
            this.FbId = fbId;
            this.Model = model;
            this.Status = status;
            this.TagName = tagName;
            // The constructor adds no cells, so the dictionary starts empty.
            this.CellDic = new Dictionary<string, ICellSurrogated>();
        }
    }
}
