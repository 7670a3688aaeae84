/*
 * Holds a read-only description of a class folder (its node id, names, optional parent link and
 * group-module flags) that can be sent as a data contract. Parse builds one from a data-model
 * ClassFolder, wrapping its ids in ClassNodeId and turning the nested parent objects into meta
 * objects. Equals and GetHashCode use the same seven properties, so instances behave as values in
 * sets and dictionaries.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using ModuleClassFolder = Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.ClassFolder;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
	/// <summary>
	/// DataMember on private-setter properties lets DataContractSerializer write and restore them;
	/// deserialization does not run the constructor, so its null checks do not apply to
	/// deserialized instances.
	/// </summary>
	[DataContract]
	public class ClassFolderMeta : IEquatable<ClassFolderMeta>
	{
		[DataMember]
		public ClassNodeId Id { get; private set; }

		[DataMember]
		public String Name { get; private set; }

		[DataMember]
		public String DisplayName { get; private set; }

		[DataMember]
		public ClassItemParentMeta Parent { get; private set; }

		[DataMember]
		public Boolean IsGroupModuleRootFolder { get; private set; }

		[DataMember]
		public Boolean IsGroupModuleChild { get; private set; }

		[DataMember]
		public GroupClassModuleParentMeta GroupModuleParent { get; private set; }

		/// <summary>
		/// Only id, name and displayName are checked for null. Parent and groupModuleParent may be
		/// null, and Parse passes null for a folder without a parent or group module.
		/// </summary>
		public ClassFolderMeta(ClassNodeId id, String name, String displayName, ClassItemParentMeta parent, Boolean isGroupModuleRootFolder, Boolean isGroupModuleChild, GroupClassModuleParentMeta groupModuleParent)
		{
			ArgumentChecker.CheckNull(id, "id");
			ArgumentChecker.CheckNull(name, "name");
			ArgumentChecker.CheckNull(displayName, "displayName");
			Id = id;
			Name = name;
			DisplayName = displayName;
			Parent = parent;
			IsGroupModuleRootFolder = isGroupModuleRootFolder;
			IsGroupModuleChild = isGroupModuleChild;
			GroupModuleParent = groupModuleParent;
		}

		public static ClassFolderMeta Parse(ModuleClassFolder meta)
		{
			ArgumentChecker.CheckNull(meta, "meta");

			// Each nested object is converted only when present: a folder whose Parent is null
			// gets Parent null rather than failing on meta.Parent.ID.
			return new ClassFolderMeta(new ClassNodeId(meta.ID),
			                           meta.Name,
			                           meta.DisplayName,
			                           meta.Parent == null ? null : new ClassItemParentMeta(new ClassNodeId(meta.Parent.ID), meta.Parent.Type),
			                           meta.IsGroupModuleRootFolder,
			                           meta.IsGroupModuleChild,
			                           meta.GroupModuleParent == null ? null : new GroupClassModuleParentMeta(meta.GroupModuleParent.Id));
		}

		public Boolean Equals(ClassFolderMeta other)
		{
			// Object.Equals is used below so that two null Parent or GroupModuleParent values
			// count as equal.
			if (other == null)
			{
				return false;
			}
			if (!Object.Equals(this.Id, other.Id))
			{
				return false;
			}
			if (!Object.Equals(this.Name, other.Name))
			{
				return false;
			}
			if (!Object.Equals(this.DisplayName, other.DisplayName))
			{
				return false;
			}
			if (!Object.Equals(this.Parent, other.Parent))
			{
				return false;
			}
			if (!Object.Equals(this.IsGroupModuleRootFolder, other.IsGroupModuleRootFolder))
			{
				return false;
			}
			if (!Object.Equals(this.IsGroupModuleChild, other.IsGroupModuleChild))
			{
				return false;
			}
			if (!Object.Equals(this.GroupModuleParent, other.GroupModuleParent))
			{
				return false;
			}
			return true;
		}

		public override Boolean Equals(Object obj)
		{
			return this.Equals(obj as ClassFolderMeta);
		}

		public override Int32 GetHashCode()
		{
			// The anonymous type hashes the same seven values that Equals compares, so equal
			// instances get equal hashes.
			return new { this.Id, this.Name, this.DisplayName, this.Parent, this.IsGroupModuleRootFolder, this.IsGroupModuleChild, this.GroupModuleParent }.GetHashCode();
		}
	}

}
