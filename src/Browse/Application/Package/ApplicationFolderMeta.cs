/*
 * Flattens a DataModel ApplicationFolder into a data-contract form that can be serialized. Parse
 * copies names and flags, wraps raw identifiers in typed IDs, and rebuilds the optional parent,
 * group-module parent and source links, leaving each null when the folder has none. The public
 * parameterless constructor and the settable DataMember properties let the serializer create and
 * fill instances.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// ApplicationFolderのメタデータです。
    /// </summary>
    [DataContract]
    public class ApplicationFolderMeta
    {
        #region Public Properties
        /// <summary>
        /// Idを取得を設定を行います。
        /// </summary>
        [DataMember]
        public NodeId Id { get; set; }

        /// <summary>
        /// 表示名を取得を設定を行います。
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// GroupNameの取得を設定を行います。
        /// </summary>
        [DataMember]
        public LogicalGroupName GroupName { get; set; }

        /// <summary>
        /// IsModuleGroupの取得を設定を行います。
        /// </summary>
        [DataMember]
        public bool IsModuleGroup { get; set; }

        /// <summary>
        /// 名称を取得を設定を行います。
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 親ノードを取得を設定を行います。
        /// </summary>
        [DataMember]
        public ApplicationItemParentMeta Parent { get; set; }

        /// <summary>
        /// グループモジュールによる子フォルダかどうかの取得を設定を行います。
        /// </summary>
        [DataMember]
        public bool IsGroupModuleChild { get; set; }

        /// <summary>
        /// フォルダのソースを取得を設定を行います。
        /// </summary>
        [DataMember]
        public ApplicationFolderSourceMeta Source { get; set; }

        /// <summary>
        /// ルートフォルダであるかを取得を設定を行います。
        /// </summary>
        [DataMember]
        public bool IsGroupModuleRootFolder { get; set; }

        /// <summary>
        /// グループモジュール親情報の取得を設定を行います。
        /// </summary>
        [DataMember]
        public GroupApplicationModuleParentMeta GroupModuleParent { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public ApplicationFolderMeta()
        {
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Application Folderをメタデータに分解します
        /// </summary>
        /// <param name="appFolder">Application Folder</param>
        /// <returns>パースされたメタデータ</returns>
        public static ApplicationFolderMeta Parse(ApplicationFolder appFolder)
        {
            // A null folder is rejected before any field is read.
            ArgumentChecker.CheckNull(appFolder, "appFolder");

            // The raw ID is turned into a Guid and then a NodeId. If ID cannot be read as a Guid,
            // the constructor throws and no meta is returned. GroupName is always wrapped in a new
            // LogicalGroupName, whatever it holds.
            var result = new ApplicationFolderMeta()
            {
                Id = new NodeId(new Guid(appFolder.ID)),
                Name = appFolder.Name,
                DisplayName = appFolder.DisplayName,
                GroupName = new LogicalGroupName(appFolder.GroupName),
                IsModuleGroup = appFolder.IsModuleGroup,
                IsGroupModuleChild = appFolder.IsGroupModuleChild,
                IsGroupModuleRootFolder = appFolder.IsGroupModuleRootFolder,
            };

            // A new ApplicationItemParentMeta is built from the parent's Id and Type. A folder
            // without a parent gets a null Parent.
            result.Parent = appFolder.Parent == null ? null : new ApplicationItemParentMeta()
            {
                Id = appFolder.Parent.Id,
                Type = appFolder.Parent.Type
            };

            // Only the group-module parent's Id is carried over into the new meta object.
            result.GroupModuleParent = appFolder.GroupModuleParent == null ? null : new GroupApplicationModuleParentMeta(appFolder.GroupModuleParent.Id);
            // The source's ID is wrapped as a ClassNodeId. A folder without a source gets a null
            // Source.
            result.Source = appFolder.Source == null ? null : new ApplicationFolderSourceMeta(new ClassNodeId(appFolder.Source.ID));

            return result;
        }

        #endregion
    }
}
