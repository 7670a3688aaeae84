/*
 * Holds a required module id with an optional group number and description as an immutable,
 * serializable value whose equality and hash code cover all three fields, so instances with the
 * same values work as the same key in sets and dictionaries.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
	/// <summary>
	/// Lets the serializer read and write these two types where a ModuleId is expected.
	/// </summary>
	[DataContract]
	[KnownType(typeof(ClassModuleId))]
	[KnownType(typeof(ApplicationModuleId))]
	[DebuggerDisplay("ModuleId：{ModuleId}, GroupNumber：{GroupNumber}, GroupDescription : {GroupDescription}")]
    public class ModuleAllocationDetail : global::System.IEquatable<ModuleAllocationDetail>
    {
        [DataMember]
        public GuidBase ModuleId { get; private set; }

        [DataMember]
        public string GroupNumber { get; private set; }

        [DataMember]
        public string GroupDescription { get; private set; }

        public ModuleAllocationDetail(GuidBase moduleId, string groupNumber, string groupDescription)
        {
            // Only the id must be non-null; group number and description may be null.
            ArgumentChecker.CheckNull(moduleId, nameof(moduleId));
            this.ModuleId = moduleId;
            this.GroupNumber = groupNumber;
            this.GroupDescription = groupDescription;
        }

        public override bool Equals(object obj)
        {
            var detail = obj as ModuleAllocationDetail;
            // Strings compare ordinally and case-sensitively, and two null strings count as equal.
            return detail != null &&
                   EqualityComparer<GuidBase>.Default.Equals(ModuleId, detail.ModuleId) &&
                   GroupNumber == detail.GroupNumber &&
                   GroupDescription == detail.GroupDescription;
        }

        public bool Equals(ModuleAllocationDetail other)
        {
            // Calls the object overload so both Equals methods follow one rule.
            return Equals((object)other);
        }

        public static bool operator ==(ModuleAllocationDetail detail1, ModuleAllocationDetail detail2)
        {
            // The default comparer returns true when both are null, false when only one is, and
            // otherwise calls Equals.
            return EqualityComparer<ModuleAllocationDetail>.Default.Equals(detail1, detail2);
        }

        public static bool operator !=(ModuleAllocationDetail detail1, ModuleAllocationDetail detail2)
        {
            return !(detail1 == detail2);
        }

        public override int GetHashCode()
        {
            // Combines the three field hashes, so values that are equal under Equals hash alike.
            return new { ModuleId, GroupNumber, GroupDescription }.GetHashCode();
        }
    }
}
