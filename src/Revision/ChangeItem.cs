/*
 * Holds one change in a revision as an immutable, serializable value: property and content
 * modification flags, node kind and action. It is built either from a SharpSvn change item, with
 * kind and action mapped by the converter utilities, or from the four values directly. Equality is
 * delegated to ChangeItemComparer, and the hash code is derived from all four values.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// データ項目
    /// </summary>
    [DataContract]
    public class ChangeItem : IChangeItem, IEquatable<ChangeItem>
    {
        /// <summary>
        /// Setters are private so only the constructor sets the values; DataMember lets the data
        /// contract serializer restore them.
        /// </summary>
        [DataMember]
        public bool PropertiesModified { get; private set; }
        [DataMember]
        public bool ContentModified { get; private set; }
        [DataMember]
        public NodeKind NodeKind { get; private set; }
        [DataMember]
        public ChangeActionType Action { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="original">SharpSvnDiffで処理したSvnChangeItemから</param>
        public ChangeItem(SharpSvn.SvnChangeItem original)
            : this(original.PropertiesModified.Value,
                original.ContentModified.Value,
                NodeKindUtility.ConvertFromSharpSvn(original.NodeKind),
                ChangeActionTypeUtility.ConvertFromSvnChangeAction(original.Action))
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangeItem(bool propertiesModified, bool contentModified, NodeKind nodeKind, ChangeActionType action)
        {
            this.PropertiesModified = propertiesModified;
            this.ContentModified = contentModified;
            this.NodeKind = nodeKind;
            this.Action = action;
        }

        /// <summary>
        /// 削除下位フォルダ
        /// </summary>
        public bool IsDeletedDirectory { get { return this.Action == ChangeActionType.Delete && this.NodeKind == NodeKind.Directory; } }

        public bool Equals(ChangeItem other)
        {
            // A new comparer is created on each call, so equality rules live only in
            // ChangeItemComparer.
            var comparer = new ChangeItemComparer();
            return comparer.Equals(this, other);
        }

        public override bool Equals(object obj)
        {
            // The cast yields null for null or non-ChangeItem arguments, and that null is handed
            // to the comparer.
            return Equals(obj as ChangeItem);
        }

        public override int GetHashCode()
        {
            // An anonymous type's hash combines its member values, so items with the same four
            // values hash alike.
            return new { this.PropertiesModified, this.ContentModified, this.NodeKind, this.Action }.GetHashCode();
        }

        public override string ToString()
        {
            return $"NodeKind={NodeKind} Action={Action} ContentModified={ContentModified} PropertiesModified={PropertiesModified}";
        }
    }
}
