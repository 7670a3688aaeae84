using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// The column of a generic name in a tag's row: the parameter's data index, sub id and array
    /// element, and whether it is a tag or an operation definition. Read with the related module,
    /// it also carries the base class module, the class tag name, the base group module and the
    /// class shortcut. Two columns are the same when their data index, sub id, array element and
    /// definition type are.
    /// </summary>
    [DataContract]
    [Serializable]
    public class GenericNameColumn : IEquatable<GenericNameColumn>
    {
        [DataMember]
        public int DataIndex { get; private set; }

        [DataMember]
        public string SubId { get; private set; }

        [DataMember]
        public int ArrayElementNumber { get; private set; }

        [DataMember]
        public GenericNameDefinitionType DefinitionType { get; private set; }

        [DataMember]
        public ClassModuleId BaseClassModuleId { get; private set; }

        [DataMember]
        public string ClassTagName { get; private set; }

        [DataMember]
        public GroupClassModuleId BaseGroupModuleId { get; private set; }

        [DataMember]
        public ClassModuleId ClassShortcutId { get; private set; }

        public GenericNameColumn(int dataIndex, string subId, int arrayElementNumber, GenericNameDefinitionType definitionType)
            : this(dataIndex, subId, arrayElementNumber, definitionType, null, null, null, null)
        {
        }

        public GenericNameColumn(int dataIndex, string subId, int arrayElementNumber, GenericNameDefinitionType definitionType,
            ClassModuleId baseClassModuleId, string classTagName, GroupClassModuleId baseGroupModuleId, ClassModuleId classShortcutId)
        {
            this.DataIndex = dataIndex;
            this.SubId = subId;
            this.ArrayElementNumber = arrayElementNumber;
            this.DefinitionType = definitionType;
            this.BaseClassModuleId = baseClassModuleId;
            this.ClassTagName = classTagName;
            this.BaseGroupModuleId = baseGroupModuleId;
            this.ClassShortcutId = classShortcutId;
        }

        public bool Equals(GenericNameColumn other)
        {
            return other != null
                && this.DataIndex == other.DataIndex
                && this.SubId == other.SubId
                && this.ArrayElementNumber == other.ArrayElementNumber
                && this.DefinitionType == other.DefinitionType;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as GenericNameColumn);
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// The key of the cell in its row: "type:index:subId:element".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}:{3}",
                this.DefinitionType, this.DataIndex, this.SubId, this.ArrayElementNumber);
        }
    }
}
