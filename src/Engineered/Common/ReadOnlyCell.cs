/*
 * Holds one read-only table cell, with its column name, value and value type, in a form
 * DataContractSerializer can carry. The Type itself is not serialized, only its full name.
 * OnDeserialized turns that name back into a Type after reading.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    [DataContract]
    [KnownType(typeof(System.DBNull))]
    public class ReadOnlyCell : IReadOnlyCell
    {
        [DataMember(Name = "valueTypeName")]
        private string valueTypeName;

        public ReadOnlyCell(string columnName, Type valueType)
            : this(columnName, null, valueType)
        {
        }

        public ReadOnlyCell(string columnName, object value, Type valueType)
        {
            ColumnName = columnName;
            Value = value;
            ValueType = valueType;
            // Throws ArgumentNullException for a null valueType, after the other properties have
            // already been set.
            valueTypeName = GetFullName(valueType);
        }

        [DataMember()]
        public string ColumnName { get; private set; }

        [DataMember()]
        public object Value { get; set; }

        public Type ValueType { get; private set; }

        [OnDeserialized()]
        public void OnDeserialized(StreamingContext context)
        {
            if (valueTypeName != null)
            {
                // Type.GetType with a name that has no assembly part resolves only types from the
                // calling assembly or the core library. For any other type it returns null, and
                // ValueType stays null.
                ValueType = Type.GetType(valueTypeName);
            }
        }

        private static String GetFullName(Type valueType)
        {
            if( valueType == null ) { throw new ArgumentNullException("valueType"); }
            return valueType.FullName;
        }
    }
}
