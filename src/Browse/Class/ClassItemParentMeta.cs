/*
 * Links a class item to its parent node by id and ClassType as a serializable value, with equality
 * over both fields.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
	[DataContract]
	public class ClassItemParentMeta : IEquatable<ClassItemParentMeta>
	{
		[DataMember]
		public ClassNodeId Id { get; private set; }

		[DataMember]
		public ClassType Type { get; private set; }

		public ClassItemParentMeta(ClassNodeId id, ClassType type)
		{
			ArgumentChecker.CheckNull(id, "id");
			Id = id;
			Type = type;
		}

		/// <summary>
		/// Two parents are equal only when both Id and Type match; a null argument is never equal.
		/// </summary>
		public Boolean Equals(ClassItemParentMeta other)
		{
			if (other == null)
			{
				return false;
			}
			if (!Object.Equals(this.Id, other.Id))
			{
				return false;
			}
			if (!Object.Equals(this.Type, other.Type))
			{
				return false;
			}
			return true;
		}

		public override Boolean Equals(Object obj)
		{
			return this.Equals(obj as ClassItemParentMeta);
		}

		public override Int32 GetHashCode()
		{
			// This hashes the same pair that Equals compares, which keeps the two consistent.
			return new { this.Id, this.Type }.GetHashCode();
		}
	}
}
