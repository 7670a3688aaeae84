/*
 * Holds one serializable container of engineered data: its service type, its format version, rows
 * and file info keyed by Rpr, and column info keyed by column name. The parameterless constructor
 * gives a TagParameter container stamped with the current ContainerVersion and with empty
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
    [DataContract]
    [KnownType(typeof(TagParameterRow))]
    class PartialContainer : IPartialContainer
    {
        [DataMember]
        public EngineeredServiceType ContainerType { get; private set; }

        [DataMember]
        public ContainerVersion Version { get; private set; }

        [DataMember]
        public IDictionary<Rpr, IList<IRow>> RowDic { get; private set; }

        [DataMember]
        public IDictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; private set; }

        [DataMember]
        public IDictionary<string, ColumnInfo> ColumnInfoDic { get; private set; }

        public PartialContainer(
            EngineeredServiceType containerType_,
            ContainerVersion version_,
            IDictionary<Rpr, IList<IRow>> rowDic_,
            IDictionary<Rpr, EngineeredFileInfo> fileInfoDic_,
            IDictionary<string, ColumnInfo> columnInfoDic_
            )
        {
            this.ContainerType = containerType_;
            this.Version = version_;
            this.RowDic = rowDic_;
            this.FileInfoDic = fileInfoDic_;
            this.ColumnInfoDic = columnInfoDic_;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors when reading, so a deserialized
        /// container keeps the version from the stream, not this default.
        /// </summary>
        public PartialContainer()
            : this(EngineeredServiceType.TagParameter,
            new ContainerVersion(),
            new Dictionary<Rpr, IList<IRow>>(),
            new Dictionary<Rpr, EngineeredFileInfo>(),
            new Dictionary<string, ColumnInfo>())
        {
        }
    }
}
