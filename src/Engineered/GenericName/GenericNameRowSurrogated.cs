/*
 * Holds one common row's data for data contract serialization: file path, application module ID,
 * function block ID, application tag name and comment, and a cell dictionary.
 * GenericNameRowCreator fills the cell dictionary after construction, keyed by each column's text.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// Cells are stored through the ICellSurrogated interface, and a cell's value can be DBNull.
    /// Both concrete types must therefore be declared as known types so the serializer can write
    /// and read them.
    /// </summary>
    [DataContract]
    [KnownType(typeof(GenericNameCellSurrogated))]
    [KnownType(typeof(System.DBNull))]
    public class GenericNameRowSurrogated : IRowSurrogated
    {
        #region property
        [DataMember]
        public Rpr Path { get; private set; }
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic { get; private set; }
        [DataMember]
        public ApplicationModuleId ApplicationModuleId { get; private set; }
        [DataMember]
        public FunctionBlockId FunctionBlockId { get; private set; }
        [DataMember]
        public string ApplicationTagName { get; private set; }
        [DataMember]
        public string ApplicationTagComment { get; private set; }
        #endregion

        #region constructor
        public GenericNameRowSurrogated(Rpr path, ApplicationModuleId applicationModuleId, FunctionBlockId fbId, string applicationTagName, string applicationTagComment)
        {
            Path = path;
            CellDic = new Dictionary<string, ICellSurrogated>();
            this.ApplicationModuleId = applicationModuleId;
            this.FunctionBlockId = fbId;
            this.ApplicationTagName = applicationTagName;
            this.ApplicationTagComment = applicationTagComment;
        }
        #endregion
    }
}
