using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The keys of one table: its primary key columns and its indexed (foreign key) columns.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableSchemaConfig
    {
        [DataMember]
        public IList<string> PrimaryKeyList { get; private set; }

        [DataMember]
        public IList<string> IndexKeyList { get; private set; }

        public TableSchemaConfig(IList<string> primaryKeyList, IList<string> indexKeyList)
        {
            this.PrimaryKeyList = primaryKeyList;
            this.IndexKeyList = indexKeyList;
        }
    }
}
