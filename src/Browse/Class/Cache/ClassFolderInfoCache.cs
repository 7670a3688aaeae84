/*
 * Holds a folder's meta data, its operability info and whether it has children as a serializable
 * value that compares by content. The constructor passes meta and folderName to
 * ArgumentChecker.CheckNull before storing all three values. Setters are private, so only the
 * constructor or serialization assigns them. Equals and GetHashCode use the same three values,
 * keeping instances consistent as keys in hash-based collections.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    /// <summary>
    /// いわゆる一般フォルダのキャッシュ情報を保持するクラスです。
    /// </summary>
    [DataContract]
    public class ClassFolderInfoCache : IClassFolderInfoCache, IEquatable<ClassFolderInfoCache>
    {
        /// <summary>
        /// フォルダ情報を取得します。
        /// </summary>
        [DataMember]
        public ClassFolderMeta Meta { get; private set; }

        /// <summary>
        /// 子要素の存在有無を取得します。
        /// </summary>
        [DataMember]
        public bool HasChildren { get; private set; }

        /// <summary>
        /// フォルダの操作可否判定用の情報を取得します。
        /// </summary>
        [DataMember]
        public ClassFolderName FolderName { get; private set; }

        /// <summary>
        /// 指定したフォルダ情報クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="meta">
        /// フォルダ情報クラス。
        /// </param>
        /// <param name="folderName">
        /// フォルダの操作可否判定用の情報。
        /// </param>
        /// <param name="hasChildren">
        ///  子要素の存在有無。
        /// </param>
        public ClassFolderInfoCache(ClassFolderMeta meta, ClassFolderName folderName, bool hasChildren)
        {
            ArgumentChecker.CheckNull(meta, "meta");
            ArgumentChecker.CheckNull(folderName, "folderName");

            this.Meta = meta;
            this.HasChildren = hasChildren;
            this.FolderName = folderName;
        }

        /// <summary>
        /// 指定したオブジェクトが
        /// <see cref="ClassFolderInfoCache.Meta"/>、
        /// <see cref="ClassFolderInfoCache.HasChildren"/>、
        /// <see cref="ClassFolderInfoCache.FolderName"/>のすべてが
        /// このインスタンスと等しいかどうかを判断します。
        /// </summary>
        public bool Equals(ClassFolderInfoCache other)
        {
            // The object overload forwards failed casts here as null, so this check also covers
            // objects of other types.
            if (other == null)
            {
                return false;
            }

            // Object.Equals treats two nulls as equal and one null as unequal before it calls the
            // Meta type's own Equals.
            if (!Object.Equals(this.Meta, other.Meta))
            {
                return false;
            }

            if (this.HasChildren != other.HasChildren)
            {
                return false;
            }

            if (!Object.Equals(this.FolderName, other.FolderName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したオブジェクトが型キャストにより
        /// <see cref="ClassFolderInfoCache"/> 型が取得でき、このインスタンスと等しいかどうかを返します。
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for any other type, which the typed Equals turns into false.
            return this.Equals(obj as ClassFolderInfoCache);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// </summary>
        public override int GetHashCode()
        {
            // The anonymous type hashes each member with its default comparer, so two instances
            // equal by Equals always get the same hash code.
            return new { this.Meta, this.HasChildren, this.FolderName }.GetHashCode();
        }
    }
}
