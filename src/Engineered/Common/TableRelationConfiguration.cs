/*
 * Describes a named parent-child relation between two table columns, with value equality over all
 * five names. It can be serialized both as a data contract and through the Serializable attribute.
 * ToString lists every field.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    [Serializable()]
    [DataContract()]
    public class TableRelationConfiguration
    {
        [DataMember()]
        public string RelationName { get; private set; }

        [DataMember()]
        public string ParentTableName { get; private set; }

        [DataMember()]
        public string ParentColumnName { get; private set; }

        [DataMember()]
        public string ChildTableName { get; private set; }

        [DataMember()]
        public string ChildColumnName { get; private set; }

        public TableRelationConfiguration(string relation,
            string parentTable, string parentColumn,
            string childTable, string childColumn)
        {
            this.RelationName = relation;
            this.ParentTableName = parentTable;
            this.ParentColumnName = parentColumn;
            this.ChildTableName = childTable;
            this.ChildColumnName = childColumn;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            TableRelationConfiguration item = obj as TableRelationConfiguration;
            if (item == null)
            {
                return false;
            }

            // Names are compared with ordinal, case-sensitive string equality, so Parent and
            // parent differ.
            if (this.RelationName == item.RelationName
                && this.ParentTableName == item.ParentTableName
                && this.ParentColumnName == item.ParentColumnName
                && this.ChildTableName == item.ChildTableName
                && this.ChildColumnName == item.ChildColumnName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Every name must be non-null, since each one is dereferenced. In the default
            // unchecked context the sum wraps on overflow. It also gives the same result when
            // names are swapped between fields, which only adds hash collisions.
            return this.RelationName.GetHashCode()
                + this.ParentTableName.GetHashCode()
                + this.ParentColumnName.GetHashCode()
                + this.ChildTableName.GetHashCode()
                + this.ChildColumnName.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("RelationName={0}, ParentTableName={1},ParentColumnName={2},ChildTableName={3},ChildColumnName={4}",
                this.RelationName, this.ParentTableName, this.ParentColumnName, this.ChildTableName, this.ChildColumnName);
        }
    }
}
