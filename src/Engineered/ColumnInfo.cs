using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// One column of an engineered table: its name, its CLR type and, for a column whose value is
    /// also kept in capitals, the companion column holding that form.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ColumnInfo
    {
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// The type travels by its name (a Type does not serialize).
        /// </summary>
        [DataMember]
        private string dataTypeName;

        [NonSerialized]
        private Type dataType;

        public Type DataType
        {
            get
            {
                if (this.dataType == null && this.dataTypeName != null)
                {
                    this.dataType = Type.GetType(this.dataTypeName);
                }
                return this.dataType;
            }
        }

        [DataMember]
        public ColumnInfo ColumnInCapitals { get; private set; }

        public ColumnInfo(string name, Type dataType)
            : this(name, dataType, null)
        {
        }

        public ColumnInfo(string name, Type dataType, ColumnInfo columnInCapitals)
        {
            this.Name = name;
            this.dataType = dataType;
            this.dataTypeName = dataType == null ? null : dataType.FullName;
            this.ColumnInCapitals = columnInCapitals;
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
