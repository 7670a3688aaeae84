/*
 * Holds engineered data for data-contract serialization in one of two shapes. The internal
 * constructors store a DataSet, and the public ones store dictionaries of file info and surrogated
 * rows keyed by Rpr. Each shape leaves the other's members unset, so FileInfoDic and RowDic stay
 * null for a DataSet-based stocker, and the DataSet stays null otherwise. Both shapes carry the
 * changed-file list and the Source.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// The KnownType attributes let the serializer handle the concrete surrogated row types stored
    /// behind IRowSurrogated in RowDic.
    /// </summary>
    [DataContract]
    [KnownType(typeof(AlarmAttributeRowSurrogated))]
    [KnownType(typeof(CommunicationDataRowSurrogated))]
    [KnownType(typeof(IORowSurrogated))]
    [KnownType(typeof(IOMRowSurrogated))]
    [KnownType(typeof(TagParameterRowSurrogated))]
    [KnownType(typeof(TuningParameterRowSurrogated))]
    [KnownType(typeof(GenericNameRowSurrogated))]
    public class EngineeredDataStocker : IEngineeredDataStocker
    {
        /// <summary>
        /// The explicit contract name keeps the serialized member name fixed even if the field is
        /// renamed.
        /// </summary>
        [DataMember(Name = "engineeredDataSet")]
        private DataSet engineeredDataSet;

        [DataMember]
        public IDictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; private set; }

        [DataMember]
        public IDictionary<Rpr, IList<IRowSurrogated>> RowDic { get; private set; }

        [DataMember]
        public IList<Rpr> ChangedFileList { get; private set; }

        [DataMember]
        public StockerSource Source { get; private set; }

        /// <summary>
        /// Uses Local as the default source.
        /// </summary>
        internal EngineeredDataStocker(DataSet dataSet, IList<Rpr> changedFileList) : this(dataSet, changedFileList, StockerSource.Local)
        {
        }

        internal EngineeredDataStocker(DataSet dataSet, IList<Rpr> changedFileList, StockerSource source)
        {
            this.engineeredDataSet = dataSet;
            this.ChangedFileList = changedFileList;
            this.Source = source;
        }

        public EngineeredDataStocker(
            IDictionary<Rpr, EngineeredFileInfo> fileInfoDic,
            IDictionary<Rpr, IList<IRowSurrogated>> rowDic,
            IList<Rpr> changedFileList,
            StockerSource source)
        {
            this.FileInfoDic = fileInfoDic;
            this.RowDic = rowDic;
            this.ChangedFileList = changedFileList;
            this.Source = source;
        }

        /// <summary>
        /// Starts with empty, mutable collections so that a new stocker can be filled in place.
        /// </summary>
        public EngineeredDataStocker(StockerSource source) : this(
             new Dictionary<Rpr, EngineeredFileInfo>(),
             new Dictionary<Rpr, IList<IRowSurrogated>>(),
             new List<Rpr>(),
             source)
        {
        }

        public IList<Rpr> GetChangedFileList()
        {
            // ToList returns a copy, so callers can change the result without affecting
            // ChangedFileList; it throws if ChangedFileList is null.
            return ChangedFileList.ToList();
        }
    }
}
