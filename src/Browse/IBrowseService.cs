using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// BrowseServiceインターフェースクラス
    /// </summary>
    [ServiceContract]
    public interface IBrowseService : ISustainableChannel
    {
        /// <summary>
        /// AlarmProfile情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">AlarmProfileInformationPackageのインスタンスを入れるOut変数</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Common.Package.AlarmProfileInfoPackage))]
        [OperationContract]
        ServiceResult GetAlarmProfile(ProjectId projectId, out Common.Package.IAlarmProfileInfoPackage value);

        /// <summary>
        /// 共通ライブラリ情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sequenceLibraryType">シーケンスライブラリ種別</param>
        /// <param name="value">SequenceLibraryInfoCollectionCacheインスタンスを入れるOut変数</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetSequenceLibraryInfoForCommon(ProjectId projectId, Enums.SequenceLibraryType sequenceLibraryType, out Common.Cache.SequenceLibraryInfoCollectionCache value);

        #region クラスモジュール階層に関する情報取得メソッド

        /// <summary>
        /// クラスモジュールに関する情報返却します
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">ClassModuleInformationPackageインスタンスを入れるOut変数</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Package.ClassModuleInfoPackage))]
        [OperationContract]
        ServiceResult GetClassModules(ProjectId projectId, out Class.Package.IClassModuleInfoPackage value);

        /// <summary>
        /// ClassModuleId配列と一連付けられるClassModuleInfoのリストを返します
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="ids">ClassModuleIdのリスト</param>
        /// <param name="value">ClassModuleIdと同じ順番にClassModuleInfoを格納するリスト</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Package.ClassModuleInfoPackage))]
        [OperationContract]
        ServiceResult GetClassModulesByIds(ProjectId projectId, IEnumerable<ClassModuleId> ids, out IDictionary<ClassModuleId, IClassModuleInfoCache> value);

        /// <summary>
        /// classModuleIdに指定した値をキーとするClassModuleInfoを返します
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="id">クラスモジュールID</param>
        /// <param name="value">無効な値かもしれないClassModuleInfoのインスタンス</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Package.ClassModuleInfoPackage))]
        [OperationContract]
        ServiceResult GetClassModuleById(ProjectId projectId, ClassModuleId id, out IClassModuleInfoCache value);

        /// <summary>
        /// クラスモジュール名のリストからクラスモジュールの情報リストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="name">クラスモジュール名</param>
        /// <param name="value">ClassModuleInfo配列</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Package.ClassModuleInfoPackage))]
        [OperationContract]
        ServiceResult GetClassModuleByName(ProjectId projectId, ClassModuleName name, out IClassModuleInfoCache value);

        /// <summary>
        /// ClassNodeIdListに指定された各値をキーとするIClassFolderInfoCacheを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classNodeIds">クラスNodeIDリスト</param>
        /// <param name="classNodeId2infoCache">指定した"NodeId"と同じ値を格納したClassFolderInfoCache配列</param>
        /// <returns>無効な値かもしれないClassFolderIdと、ClassFolderIdと同じ順番にClassFolderInfoを格納するリスト</returns>
        [ServiceKnownType(typeof(Class.Cache.ClassFolderInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetClassFoldersByClassNodeIds(ProjectId projectId, IEnumerable<ClassNodeId> classNodeIds, out IDictionary<ClassNodeId, IClassFolderInfoCache> classNodeId2infoCache);

        /// <summary>
        /// classFolderNameに指定された各値をキーとするClassFolderInfoを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classFolderNames">クラスフォルダー名リスト</param>
        /// <param name="classFolderName2infoCache">指定したClassFolderName 値をキーにしたIClassFolderInfoCache</param>
        /// <returns>無効な値かもしれないClassFolderInfoのインスタンス</returns>
        [ServiceKnownType(typeof(Class.Cache.ClassFolderInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetClassFoldersByClassFolderNames(ProjectId projectId, IEnumerable<ClassFolderName> classFolderNames, out IDictionary<ClassFolderName, IClassFolderInfoCache> classFolderName2infoCache);

        /// <summary>
        /// チレードツリーのルートノードを指定すると、直下の子ノードのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classNodeSetCache">IClassNodeSetCacheのインスタンス</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Cache.ClassNodeSetCache))]
        [ServiceKnownType(typeof(Class.Cache.ClassFolderInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.ClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetClassModuleRootChildren(ProjectId projectId, out IClassNodeSetCache classNodeSetCache);

        /// <summary>
        /// ClassNodeIdを指定すると、指定したクラスノードIDの子ノードのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classNodeId">親ノードのクラスノードID</param>
        /// <param name="classNodeSetCache">IClassNodeSetCacheのインスタンス</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Cache.ClassNodeSetCache))]
        [ServiceKnownType(typeof(Class.Cache.ClassFolderInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [ServiceKnownType(typeof(Class.Cache.ClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetChildrenByClassNodeId(ProjectId projectId, ClassNodeId classNodeId, out IClassNodeSetCache classNodeSetCache);

        /// <summary>
        /// LMD内の全てのグループ・モジュールのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleInfoPackage">IGroupClassModuleInfoPackageインスタンス</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Package.GroupClassModuleInfoPackage))]
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetAllGroupClassModules(ProjectId projectId, out IGroupClassModuleInfoPackage groupClassModuleInfoPackage);

        /// <summary>
        /// GroupClassModuleIdで指定するグループ情報リストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleIds">指定するグループモジューリストID</param>
        /// <param name="groupClassModuleId2infoCache">指定したGroupClassModuleId 値をキーにしたIGroupClassModuleInfoCache</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetGroupClassModulesByGroupClassModuleIds(ProjectId projectId
                    , IEnumerable<GroupClassModuleId> groupClassModuleIds
                    , out IDictionary<GroupClassModuleId, IGroupClassModuleInfoCache> groupClassModuleId2infoCache);

        /// <summary>
        /// GroupClassModuleNameで指定するグループ情報リストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleNames">指定するクラスモジュールグループ名リスト</param>
        /// <param name="groupClassModuleName2infoCache">指定したGroupClassModuleName 値をキーにしたIGroupClassModuleInfoCache</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Cache.GroupClassModuleInfoCache))]
        [OperationContract]
        ServiceResult GetGroupClassModulesByGroupClassModuleNames(ProjectId projectId
                    , IEnumerable<GroupClassModuleName> groupClassModuleNames
                    , out IDictionary<GroupClassModuleName, IGroupClassModuleInfoCache> groupClassModuleName2infoCache);

        /// <summary>
        /// クラスグループモジュールIDで指定するモジュールショトカットのクラスモジュールIDのリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleIds">GroupClassModuleIdのリスト</param>
        /// <param name="groupClassModuleId2classModuleShortcutId">GroupClassModuleIdとClassModuleShortcutIdを格納するDictionary</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetClassModuleShortcutIdsByGroupClassModuleId(ProjectId projectId
                    , IEnumerable<GroupClassModuleId> groupClassModuleIds
                    , out IDictionary<GroupClassModuleId, IEnumerable<ClassModuleId>> groupClassModuleId2classModuleShortcutId);

        /// <summary>
        /// クラスモジュールショトカットに指定するモジュールショトカットのクラスモジュールIDのリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classModuleIds">ClassModuleIdのリスト</param>
        /// <param name="classModuleId2classModuleShortcutId">ClassModuleIdとClassModuleShortcutIdを格納するDictionary</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetClassModuleShortcutIdsByClassModuleId(ProjectId projectId
                    , IEnumerable<ClassModuleId> classModuleIds
                    , out IDictionary<ClassModuleId, IEnumerable<ClassModuleId>> classModuleId2classModuleShortcutId);

        /// <summary>
        /// クラスグループモジュールIDに指定するフォルダショトカットのクラスノードIDのリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleIds">GroupClassModuleIdのリスト</param>
        /// <param name="groupClassModuleId2ClassNodeIds">GroupClassModuleIdとClassFolderShortcutIdを格納するDictionary</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetClassFolderIdsByGroupClassModuleId(ProjectId projectId, IEnumerable<GroupClassModuleId> groupClassModuleIds
                    , out IDictionary<GroupClassModuleId, IEnumerable<ClassNodeId>> groupClassModuleId2ClassNodeIds);


        #endregion

        #region クラスモジュール検索に関する情報取得メソッド

        /// <summary>
        /// ファンクションブロックの型から、クラスモジュールのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="functionBlockTypes">ファンクションステーションブルックの値リスト</param>
        /// <param name="value">ファンクションブロック</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Class.Cache.ClassModuleInfoCache))]
        [OperationContract]
        ServiceResult SearchByFunctionBlockTypeForClass(ProjectId projectId, IEnumerable<string> functionBlockTypes, out IEnumerable<IClassModuleInfoCache> value);

        /// <summary>
        /// クラスモジュール名でモジュールを検索し、一致されたモジュールの情報のリストを返す。
        /// &lt;param name="projectId"&gt;projectId&lt;/param&gt;
        /// &lt;param name="value"&gt;検索キーワード&lt;/param&gt;
        /// &lt;param name="result"&gt;モジュール情報&lt;/param&gt;
        /// </summary>
        [OperationContract]
        ServiceResult SearchModuleByNameForClass(ProjectId projectId, string value, out ModuleNameSearchResultCacheCollection result);

        /// <summary>
        /// クラスモジュールグループ名でモジュールグループを検索し、一致されたモジュールグループの情報のリストを返す。
        /// &lt;param name="projectId"&gt;projectId&lt;/param&gt;
        /// &lt;param name="value"&gt;検索キーワード&lt;/param&gt;
        /// &lt;param name="result"&gt;モジュール情報&lt;/param&gt;
        /// </summary>
        [OperationContract]
        ServiceResult SearchGroupModuleByNameForClass(ProjectId projectId, string value, out GroupModuleNameSearchResultCacheCollection result);

        #endregion

        #region クラスコンテンツ検索に関する情報取得メソッド

        /// <summary>
        /// クラスツリーのバージョンを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">BrowseContentVersionインスタンス</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetClassVersion(ProjectId projectId, out BrowseContentVersion value);

        /// <summary>
        /// クラスツリーのバージョンを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="classModuleTreeTypeList">ClassModuleTreeTypeのリスト</param>
        /// <param name="value">ClassModuleTreeTypeのリストを一連付けるDictionary&lt;Enums.ClassModuleTreeType,BrowseContentVersion&gt;インスタンスを入れるOut変数</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetClassVersionByClassModuleTreeTypeList(ProjectId projectId, IEnumerable<ClassModuleTreeType> classModuleTreeTypeList, out IDictionary<ClassModuleTreeType, BrowseContentVersion> value);

        #endregion

        #region アプリケーションモジュール情報取得メソッド
        /// <summary>
        ///  アプリケーションモジュール情報Packageを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">IApplicationModuleTreePackage</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Application.Package.ApplicationNodeSetPackage))]
        [OperationContract]
        ServiceResult GetRootChildren(ProjectId projectId, out Application.Package.IApplicationNodeSetPackage value);

        /// <summary>
        /// アプリケーションツリーのウィンドウ情報オブジェクトを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodeId">NodeBehavior情報を返す元のTreeNodeID値</param>
        /// <param name="value">nodeIdノードの子Nodeのリストであるウィンドウ情報オブジェクト</param>
        /// <returns>処理結果</returns>
        [ServiceKnownType(typeof(Application.Package.ApplicationNodeSetPackage))]
        [OperationContract]
        ServiceResult GetChildren(ProjectId projectId, NodeId nodeId, out Application.Package.IApplicationNodeSetPackage value);

        /// <summary>
        /// すべてのアプリケーションモジュールのIDを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">すべてのアプリケーションモジュールのIDリスト</param>
        [OperationContract]
        ServiceResult GetAllModules(ProjectId projectId, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// フォルダーノードのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodeId">NodeId</param>
        /// <param name="value">フォルダーノードのリスト</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationFolderNodeCache))]
        [OperationContract]
        ServiceResult GetAllFolderNodes(ProjectId projectId, NodeId nodeId, out IEnumerable<IApplicationFolderNodeCache> value);

        /// <summary>
        /// 指定したNodeIdの配下ノードにのモジュールのIDを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodeId">NodeId</param>
        /// <param name="value">NodeIdの配下ノードにのモジュールのIDリスト</param>
        [OperationContract]
        ServiceResult GetAllModulesByNodeId(ProjectId projectId, NodeId nodeId, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// 指定したNodeIdのリストの配下ノードにのモジュールのIDを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodeIds">NodeIdのリスト</param>
        /// <param name="value">NodeIdのリストの配下ノードにのモジュールのIDリスト</param>
        [OperationContract]
        ServiceResult GetAllModulesByNodeIds(ProjectId projectId, IEnumerable<NodeId> nodeIds, out IDictionary<NodeId, IEnumerable<ApplicationModuleId>> value);

        /// <summary>
        /// 各アプリケーションモジュールのIDから、アプリケーション情報のリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="moduleIds">モジュールIDのリスト</param>
        /// <param name="value">IdValue=&gt;(Id=&gt;ApplicationModuleId,Value=&gt;IApplicationModuleNodeCache)</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationModuleNodeCache))]
        [OperationContract]
        ServiceResult GetModuleNodesByIds(ProjectId projectId, IEnumerable<ApplicationModuleId> moduleIds, out IDictionary<ApplicationModuleId, IApplicationModuleNodeCache> value);

        /// <summary>
        /// 各アプリケーションモジュールの名前から、アプリケーション情報のリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="moduleNames">モジュール名のリスト</param>
        /// <param name="value">ModuleName=&gt;(Id=&gt;ApplicationModuleName,Value=&gt;IApplicationModuleNodeCache)</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationModuleNodeCache))]
        [OperationContract]
        ServiceResult GetModuleNodesByNames(ProjectId projectId, IEnumerable<ApplicationModuleName> moduleNames, out IDictionary<ApplicationModuleName, IApplicationModuleNodeCache> value);

        /// <summary>
        /// 各NodeIDから、対応するフォルダーのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodes">NodeIDのリスト</param>
        /// <param name="value">NodeId=&gt;(KeyValuePair(NodeId,ApplicationFolderNodeCache))</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationFolderNodeCache))]
        [OperationContract]
        ServiceResult GetFolderNodesByIds(ProjectId projectId, IEnumerable<NodeId> nodes, out IDictionary<NodeId, IApplicationFolderNodeCache> value);

        /// <summary>
        /// 各フォルダーの階層、から、対応するフォルダーのリストを返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="hierarchy">階層のリスト</param>
        /// <param name="value">string（階層）=&gt;(KeyValuePair(string（階層）,ApplicationFolderNodeCache))</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationFolderNodeCache))]
        [OperationContract]
        ServiceResult GetFolderNodesByHierarchyPaths(ProjectId projectId, IEnumerable<string> hierarchy, out IDictionary<string, IApplicationFolderNodeCache> value);
        #endregion

        #region アプリケーションコンテンツ検索に関する情報取得メソッド
        /// <summary>
        ///  アプリケーションツリーのバージョンを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">BrowseContentVersionのバージョン</param>
        [OperationContract]
        ServiceResult GetApplicationVersion(ProjectId projectId, out BrowseContentVersion value);

        /// <summary>
        /// アプリケーションノード「モジュールショトカット」のアプリケーションノードIdを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">Nameフィルター値</param>
        /// <param name="result">アプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult SearchByNameForApplication(ProjectId projectId, string value, out ApplicationNameSearchResultCacheCollection result);

        /// <summary>
        /// アプリケーションノード「モジュールショトカット」のアプリケーションノードIdを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="tagName">タグ名称</param>
        /// <param name="result">アプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult SearchByTagNameForApplication(ProjectId projectId, AccessLibVersion accessLibVersion, string tagName, out TagNameSearchResultCache result);

        /// <summary>
        /// FBタイプ名でアプリケーションノード「モジュールショトカット」を検索し、一致したアプリケーションノード「モジュールショトカット」のアプリケーションノードIdを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="functionBlockTypes">FBタイプ名</param>
        /// <param name="value">FBタイプ名でアプリケーションノード「モジュールショトカット」を検索し、一致したアプリケーションノード「モジュールショトカット」のアプリケーションノードIdのリスト</param>
        [ServiceKnownType(typeof(Application.Cache.ApplicationModuleNodeCache))]
        [OperationContract]
        ServiceResult SearchByFunctionBlockTypeForApplication(ProjectId projectId, IEnumerable<string> functionBlockTypes, out IEnumerable<IApplicationModuleNodeCache> value);

        /// <summary>
        /// アプリケーションノードのグループモジュールIdで指定したグループモジュールのアプリモジュールIDのリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupApplicationModuleIds">グループモジュールのアプリケーションモジュールIdリスト</param>
        /// <param name="value">グループモジュールのアプリモジュールIDとアプリケーションモジュールIdリストを格納するDictionary</param>
        [OperationContract]
        ServiceResult GetApplicationModuleIdsByGroupApplicationModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IEnumerable<ApplicationModuleId>> value);

        /// <summary>
        /// グループモジュールId毎のモジュール配置情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupApplicationModuleIds">グループモジュールのアプリケーションモジュールIdリスト</param>
        /// <param name="value">グループモジュールのアプリケーションモジュールIdと、対象のグループモジュールに配置しているモジュールID、
        /// モジュール配置情報を格納するDictionary</param>
        [OperationContract]
        ServiceResult GetGroupModuleAllocationByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, ModuleAllocationInfo> value);

        /// <summary>
        /// グループモジュールのアプリケーションモジュールIdで指定したグループモジュールの情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupApplicationModuleIds">グループモジュールのアプリケーションモジュールIDリスト</param>
        /// <param name="value">グループモジュールのアプリケーションモジュールIDと、対象のグループモジュールに配置しているモジュールショトカット、
        /// モジュール配置情報を格納するDictionary</param>
        [OperationContract]
        [ServiceKnownType(typeof(Application.Cache.GroupApplicationModuleNodeCache))]
        ServiceResult GetGroupApplicationModuleNodesByGroupAppModuleIds(ProjectId projectId, IEnumerable<GroupApplicationModuleId> groupApplicationModuleIds, out IDictionary<GroupApplicationModuleId, IGroupApplicationModuleNodeCache> value);
        #endregion

        #region システムコンテンツ検索に関する情報取得メソッド

        /// <summary>
        /// システム情報名を検索する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">フィルター値</param>
        /// <param name="result">システム情報一覧</param>
        [OperationContract]
        ServiceResult SearchByNameForSystem(ProjectId projectId, string value, out System.SystemNameSearchResultCollection result);

        /// <summary>
        /// システム情報名及びバージョンを検索する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="value">フィルター値</param>
        /// <param name="result">SystemNameSearchResultCollection</param>
        [OperationContract]
        ServiceResult SearchByNameAndVersionForSystem(ProjectId projectId, AccessLibVersion accessLibVersion, string value, out System.SystemNameSearchResultCollection result);

        /// <summary>
        /// システムコンテンツのカラム値を横断検索する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="targets">検索対象</param>
        /// <param name="value">フィルター値</param>
        /// <param name="result">検索結果</param>
        [OperationContract]
        ServiceResult SearchByColumnValue(ProjectId projectId, IEnumerable<SearchByColumnValueTarget> targets, string value, out IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> result);

        #endregion

        #region システムコンテンツ情報取得メソッド

        /// <summary>
        /// CI情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="targetTypes">取得対象の種別</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="value">ICIListInfoPkgを入れるOut変数</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.CIListInfoPackage))]
        ServiceResult GetCILists(ProjectId projectId, CIListType targetTypes, AccessLibVersion accessLibVersion, out ICIListInfoPackage value);

        /// <summary>
        /// IO情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">IOListInfoPackageインスタンスを入れるOut変数</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.IOListInfoPackage))]
        ServiceResult GetIOLists(ProjectId projectId, out IIOListInfoPackage value);

        /// <summary>
        /// C&amp;D情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">CommDataListInfoPackageインスタンスを入れるOut変数</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.CommDataListInfoPackage))]
        ServiceResult GetCommDataLists(ProjectId projectId, out ICommDataListInfoPackage value);

        /// <summary>
        /// 安全系のIO情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="value">ISafetyIOListInfoPackageインスタンスを入れるOut変数</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SafetyIOListInfoPackage))]
        ServiceResult GetSafetyIOLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyIOListInfoPackage value);

        /// <summary>
        /// 安全系のC&amp;D情報を返します。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="value">ISafetyCommDataListInfoPackageインスタンスを入れるOut変数</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SafetyCommDataListInfoPackage))]
        ServiceResult GetSafetyCommDataLists(ProjectId projectId, AccessLibVersion accessLibVersion, out ISafetyCommDataListInfoPackage value);

        /// <summary>
        /// IOリストのバージョン情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="type">IOリストの種類</param>
        /// <param name="value">IOリストのバージョン情報</param>
        [OperationContract]
        ServiceResult GetIOListVersion(ProjectId projectId, IOListType type, out BrowseContentVersion value);

        /// <summary>
        /// すべての安全系パラメータプロファイルを取得する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="package">すべての安全系パラメータプロファイル情報</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SafetyIOParameterProfilePackage))]
        ServiceResult GetSafetyIOParameterProfiles(ProjectId projectId, out ISafetyIOParameterProfilePackage package);

        /// <summary>
        /// Vnet/IPのプロジェクト一覧を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">プロジェクト情報</param>
        /// <returns>VnetIPプロジェクト一覧</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SystemProjectInfoPackage))]
        ServiceResult GetVPProjects(ProjectId projectId, out ISystemProjectInfoPackage value);

        /// <summary>
        /// RSのプロジェクト一覧を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="value">プロジェクト情報</param>
        /// <returns>RSプロジェクト一覧</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.RSSystemProjectInfoPackage))]
        ServiceResult GetRSProjects(ProjectId projectId, AccessLibVersion accessLibVersion, out IRSSystemProjectInfoPackage value);

        /// <summary>
        /// VnetIPプロジェクト共通情報を取得する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">VnetIPプロジェクト共通情報</param>
        /// <returns>VnetIPプロジェクト共通情報</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.VPProjectCommonInfoPackage))]
        ServiceResult GetVPProjectCommon(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectCommonInfoPackage value);

        /// <summary>
        /// VnetIPプロジェクトバッチプロセス情報を取得する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">VnetIPプロジェクトバッチプロセス情報</param>
        /// <returns>VnetIPプロジェクトバッチプロセス情報</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.VPProjectBatchInfoPackage))]
        ServiceResult GetVPProjectBatch(ProjectId projectId, SystemProjectId sysPjtId, out IVPProjectBatchInfoPackage value);

        /// <summary>
        /// システムプロジェクトのバージョン情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtType">システムプロジェクトの種類</param>
        /// <param name="value">システムプロジェクトのバージョン情報</param>
        [OperationContract]
        ServiceResult GetSysteProjectVersionByType(ProjectId projectId, SystemProjectType sysPjtType, out BrowseContentVersion value);

        /// <summary>
        /// システムプロジェクトのバージョン情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">システムプロジェクトのバージョン情報</param>
        [OperationContract]
        ServiceResult GetSysteProjectVersionById(ProjectId projectId, SystemProjectId sysPjtId, out BrowseContentVersion value);

        /// <summary>
        /// FCSのステーションのリストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">ステーション情報Package</param>
        /// <returns>FCSステーションのリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.StationInfoPackage))]
        ServiceResult GetFCSStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value);

        /// <summary>
        /// FCSのバインディングリスト（システム内容）を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">バインディング情報Package</param>
        /// <returns>バインディングのリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSBindingInfoPackage))]
        ServiceResult GetFCSBindings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSBindingInfoPackage value);

        /// <summary>
        /// FCSのIOモジュールリスト（システム内容）を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">IOモジュール情報Package</param>
        /// <returns>IOモジュール情報のリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSIOModuleCategoryPackage))]
        ServiceResult GetFCSIOModules(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSIOModuleCategoryPackage value);

        /// <summary>
        /// FCSのスイッチリスト（システム内容）を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">スイッチ情報Package</param>
        /// <returns>スイッチ情報のリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSSwitchInfoPackage))]
        ServiceResult GetFCSSwitches(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSSwitchInfoPackage value);

        /// <summary>
        /// FCSのメッセージリスト（システム内容）を返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">メッセージ情報Package</param>
        /// <returns>メッセージ情報のリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSMessageInfoPackage))]
        ServiceResult GetFCSMessages(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSMessageInfoPackage value);

        /// <summary>
        /// FCSに定義済のトレンド情報（システム内容）を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">トレンド情報Package</param>
        /// <returns>トレンド情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSDrawingInfoPackage))]
        ServiceResult GetFCSDrawings(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSDrawingInfoPackage value);

        /// <summary>
        /// FCSに定義される通信I/O部の情報（システム内容）を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSの名前</param>
        /// <param name="value">通信I/O部情報Package</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.FCSCommIOInfoPackage))]
        ServiceResult GetCommIOs(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IFCSCommIOInfoPackage value);

        /// <summary>
        /// FCSに定義されたシーケンスライブラリ情報のコレクションを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">FCSName</param>
        /// <param name="seqLibTypeList">SequenceLibraryTypeList</param>
        /// <param name="value">シーケンスライブラリ情報Package</param>
        [OperationContract]
        ServiceResult GetFCSSequenceLibraryInfo(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, IEnumerable<Enums.SequenceLibraryType> seqLibTypeList, out System.Cache.SequenceLibraryInfoCollectionCache value);

        /// <summary>
        /// HISのステーションのリストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">ステーション情報Package</param>
        /// <returns>HISステーションのリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.StationInfoPackage))]
        ServiceResult GetHISStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value);

        /// <summary>
        /// HISのトレンドピジネス情報リストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">stationName</param>
        /// <param name="value">HISTrendInfoPackage</param>
        /// <returns>HISのトレンドピジネス情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.HISTrendInfoPackage))]
        ServiceResult GetHISTrends(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISTrendInfoPackage value);

        /// <summary>
        /// HISのグラフィック情報リストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">stationName</param>
        /// <param name="value">HISGraphicInfoPackage</param>
        /// <returns>HISのグラフィック情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.HISGraphicInfoPackage))]
        ServiceResult GetHISGraphics(ProjectId projectId, SystemProjectId sysPjtId, StationName stationName, out IHISGraphicInfoPackage value);

        /// <summary>
        /// SCSのStationのリストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">ステーション情報Package</param>
        /// <returns>SCSStationのリスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.RSStationInfoPackage))]
        ServiceResult GetSCSStations(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, out IRSStationInfoPackage value);

        /// <summary>
        /// SCSの通信I/O情報リストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="value">SCSの通信I/O情報Package</param>
        /// <returns>SCSの通信I/O情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SCSCommIOInfoPackage))]
        ServiceResult GetSCSCommIOs(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSCommIOInfoPackage value);

        /// <summary>
        /// SCSのI/O部品MODULEリストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="value">SCSのI/O部品MODULE情報Package</param>
        /// <returns>SCSのI/O部品MODULE情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SCSIOModuleCategoryPackage))]
        ServiceResult GetSCSIOModules(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIOModuleCategoryPackage value);

        /// <summary>
        /// SCSのI/O部品MODULE情報リストを返す　(アクセスライブラリダイアグラムローカル定数ファイル)
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="value">SCSのI/O部品MODULE情報Package</param>
        /// <returns>SCSのI/O部品MODULE情報リスト</returns>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.SCSIDefineConfigurationPackage))]
        ServiceResult GetSCSIDefineConfiguration(ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectId sysPjtId, StationName stationName, out ISCSIDefineConfigurationPackage value);

        /// <summary>
        /// システムプロジェクトに定義されるステーション名のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">システムプロジェクトに定義されるステーション名のリスト</param>
        [OperationContract]
        [ServiceKnownType(typeof(System.Package.StationInfoPackage))]
        ServiceResult GetStations(ProjectId projectId, SystemProjectId sysPjtId, out IStationInfoPackage value);

        #endregion

        #region モデパック情報検索に関する関数
        /// <summary>
        /// モデパックのPackageを取得する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="status">モデパック状態</param>
        /// <param name="filteredByAssignment">フィルタ条件</param>
        /// <param name="value">モデパック情報、非nullの値。</param>
        [OperationContract]
        [ServiceKnownType(typeof(Modpack.Package.ModpackInfoHoldersPackage))]
        ServiceResult GetModpacksPackage(ProjectId projectId, ModpackStatus status, FilteredByAssignment filteredByAssignment, out IModpackInfoHoldersPackage value);

        /// <summary>
        /// モデパックのPackageを取得する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="status">モデパック状態</param>
        /// <param name="filteredByAssignment">フィルタ条件</param>
        /// <param name="value">インスタンス</param>
        [OperationContract]
        [ServiceKnownType(typeof(Modpack.Package.ModpackCountPackage))]
        ServiceResult GetModpackCountPackage(ProjectId projectId, ModpackStatus status, FilteredByAssignment filteredByAssignment, out IModpackCountPackage value);

        /// <summary>
        /// モデパックのIDを生成する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">生成したモデパックID</param>
        [OperationContract]
        ServiceResult GenerateModpackId(ProjectId projectId, out ModpackId value);

        #endregion

        #region 仕様書・資料情報に関する情報取得メソッド
        /// <summary>
        /// プロジェクト内に存在しているFDS文書のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">仕様書・資料情報</param>
        [ServiceKnownType(typeof(Document.Package.FDSDocumentInfoPackage))]
        [OperationContract]
        ServiceResult GetFDSDocumentsPackage(ProjectId projectId, out Document.Package.IFDSDocumentInfoPackage value);

        /// <summary>
        /// プロジェクト内に存在しているテンプレート文書のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">テンプレート文書・資料情報</param>
        [ServiceKnownType(typeof(Document.Package.TemplateDocumentInfoPackage))]
        [OperationContract]
        ServiceResult GetTemplateDocumentsPackage(ProjectId projectId, out Document.Package.ITemplateDocumentInfoPackage value);

        #endregion

        #region リンク情報に関する情報取得メソッド
        /// <summary>
        /// アラームプロファイルを参照しているすべてのモジュールの情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">アラームプロファイルを参照しているすべてのモジュールの情報リスト</param>
        [OperationContract]
        [ServiceKnownType(typeof(Relation.Cache.AlarmProfileInfoCache))]
        ServiceResult GetAllModulesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<Relation.Cache.IAlarmProfileInfoCache>> value);

        /// <summary>
        /// アラームプロファイルを参照しているすべてのメッセージ情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">アラームプロファイルを参照しているすべてのメッセージ情報リスト</param>
        [OperationContract]
        [ServiceKnownType(typeof(Relation.Cache.AlarmProfileInfoForMessageCache))]
        ServiceResult GetAllMessagesReferringAlarmProfile(ProjectId projectId, out IDictionary<AlarmProfileId, IEnumerable<Relation.Cache.IAlarmProfileInfoForMessageCache>> value);

        /// <summary>
        /// クラスモジュールから対象のアプリケーションノード「モジュールショトカット」を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="Id">クラスモジュールId</param>
        /// <param name="value">対象のアプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetLinkingModule(ProjectId projectId, ClassModuleId Id, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// クラスモジュールショトカットから対象のアプリケーションノード「モジュールショトカット」を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="id">クラスモジュールショトカットのクラスモジュールId</param>
        /// <param name="value">対象のアプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetLinkingModulesFromShortcut(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// クラスモジュールがグループの対象のアプリケーションノード「モジュールショトカット」を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="id">クラスモジュールId</param>
        /// <param name="value">対象のアプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetLinkingChildModulesForGroupModule(ProjectId projectId, ClassModuleId id, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// クラスグループモジュールを参照するアプリケーショングループモジュールのIDリストを返す
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="groupClassModuleId">クラスグループモジュールId</param>
        /// <param name="value">対象のアプリケーショングループモジュールのアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetLinkingGroupModules(ProjectId projectId, GroupClassModuleId groupClassModuleId, out IEnumerable<GroupApplicationModuleId> value);

        /// <summary>
        /// ドローイングモジュールの関連づけモジュール情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="ids">ドローイングモジュールのIdリスト</param>
        /// <param name="value">BindingInfoCacheのインスタンス</param>
        [OperationContract]
        [ServiceKnownType(typeof(Relation.Cache.BindingInfoCache))]
        ServiceResult GetBindingDrawingModule(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, IBindingInfoCache> value);

        /// <summary>
        /// システムプロジェクトとステーション名、ドローイングモジュール名が指定した対象の関連づけモジュール一覧を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysProjectId">システムプロジェクトId</param>
        /// <param name="stnName">ステーション名</param>
        /// <param name="dmName">ドローイングモジュール名</param>
        /// <param name="value">アプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetBoundModule(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, DrawingModuleName dmName, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// システムプロジェクトとステーション名が指定する対象の関連づけモジュール一覧を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysProjectId">システムプロジェクトId</param>
        /// <param name="stnName">ステーション名</param>
        /// <param name="value">アプリケーションノード「モジュールショトカット」のアプリケーションノードIdリスト</param>
        [OperationContract]
        ServiceResult GetBoundModuleByStation(ProjectId projectId, SystemProjectId sysProjectId, StationName stnName, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// ロジックボード名、タグ名称セット名が指定する対象の参照IOタグが設定されているモジュールを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="logicalGroupName">ロジックボード名称</param>
        /// <param name="ioTagName">タグ名称</param>
        /// <param name="value">対象のアプリケーションモジュールIdリスト</param>
        [OperationContract]
        ServiceResult GetReferringModuleInRule(ProjectId projectId, LogicalGroupName logicalGroupName, IOTagName ioTagName, out IEnumerable<ApplicationModuleId> value);

        /// <summary>
        /// ロジックグループ名のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">ロジックグループ名のリスト</param>
        [OperationContract]
        ServiceResult GetLogicalGroupList(ProjectId projectId, out IEnumerable<LogicalGroupName> value);

        /// <summary>
        /// モジュールにディフィニションされているインスタンス情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">インスタンスのリスト</param>
        [OperationContract]
        [ServiceKnownType(typeof(InstantiationEntry))]
        ServiceResult GetInstantiationList(ProjectId projectId, out IEnumerable<IInstantiationEntry> value);

        /// <summary>
        /// モジュールにディフィニションされているインスタンス情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="logicalGroupName">ロジックグループ名</param>
        /// <param name="value">インスタンスのリスト</param>
        [OperationContract]
        [ServiceKnownType(typeof(InstantiationEntry))]
        ServiceResult GetInstantiationListByLogicalGroupName(ProjectId projectId, LogicalGroupName logicalGroupName, out IEnumerable<IInstantiationEntry> value);

        /// <summary>
        /// 指定したアプリケーションモジュールがリンク情報を持つIOタグ名のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="id">アプリケーションモジュールのId</param>
        /// <param name="value">リンク情報を持つIOタグ名のリスト</param>
        [OperationContract]
        ServiceResult GetDefinedIOTagListForApp(ProjectId projectId, ApplicationModuleId id, out IEnumerable<IOTagName> value);

        /// <summary>
        /// 指定したクラスモジュールにリンク情報を持つIOタグ名のリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="id">クラスモジュールのId</param>
        /// <param name="value">リンク情報を持つIOタグ名のリスト</param>
        [OperationContract]
        ServiceResult GetDefinedIOTagListForClass(ProjectId projectId, ClassModuleId id, out IEnumerable<IOTagName> value);

        /// <summary>
        /// 指定したアプリケーションモジュールに全部タグ数を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="value">全部タグ数</param>
        /// <param name="ids">対象モジュールIdリスト</param>
        [OperationContract]
        ServiceResult GetTotalTagsInModules(ProjectId projectId, IList<ApplicationModuleId> ids, out IDictionary<ApplicationModuleId, long> value);

        /// <summary>
        /// 指定したIOタグを参照しているタグ名を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="fcsId">FCSId</param>
        /// <param name="tagType">タグタイプ</param>
        /// <param name="sysProjectId">システムプロジェクトId</param>
        /// <param name="value">タグ名リスト</param>
        [OperationContract]
        ServiceResult GetReferringTagNames(ProjectId projectId, SystemProjectId sysProjectId, StationName fcsId, ReferenceTagTypeDefinitions tagType, out List<string> value);

        /// <summary>
        /// 指定した参照IOタグの情報リストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="systemProjectId">システムプロジェクトId</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="tagType">タグタイプ</param>
        /// <param name="value">IReferenceTagInfoリスト</param>
        [OperationContract]
        ServiceResult GetReferringTagInfoList(ProjectId projectId, SystemProjectId systemProjectId, StationName stationName, ReferenceTagTypeDefinitions tagType, out IList<ReferenceTagInfo> value);

        /// <summary>
        /// モジュールリビジョン管理のリビジョンと変更履歴情報が存在CACHE情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトId</param>
        /// <param name="accessLibVersion">アクセスライブラリバージョン</param>
        /// <param name="revisionInfoGetArgs">モジュールリビジョン管理のリビジョン情報を取得する利用のパラメータ</param>
        /// <param name="value">モジュールリビジョン管理のリビジョン与変更履歴情報が存在CACHE情報</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetModuleRevisionInfo(ProjectId projectId, AccessLibVersion accessLibVersion, ModuleRevisionInfoGetArgs revisionInfoGetArgs, out ModuleRevisionInfoContainer value);

        #endregion

        #region 工程LIB割当リストに関する情報取得メソッド

        /// <summary>
        /// 各シーケンスライブラリ名称とシーケンスライブラリ種別のシーケンスライブラリ割当情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="seqLibNameTypePairList">シーケンスライブラリ名称とシーケンスライブラリ種別のPairリスト</param>
        /// <param name="value">各シーケンスライブラリ名称とシーケンスライブラリ種別のシーケンスライブラリ割当情報</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        ServiceResult GetSequenceLibraryAssignments(ProjectId projectId, IEnumerable<Browse.System.SequenceLibraryNameTypePair> seqLibNameTypePairList,
            out IDictionary<Browse.System.SequenceLibraryNameTypePair, IEnumerable<Browse.Relation.Cache.SequenceLibraryAssignmentCache>> value);

        #endregion

        #region 設備更新に関する情報取得メソッド
        /// <summary>
        /// 指定した安全系パラメータプロファイルの更新される情報を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="profileId2Token">プロファイルId、ModifiedTokenのDictionary</param>
        /// <param name="value">プロファイル更新情報</param>
        /// <returns>処理結果</returns>
        [OperationContract]
        [ServiceKnownType(typeof(IOParameterProfileUpdateInfoPackage))]
        ServiceResult GetSafetyIOParameterProfileUpdateInfo(ProjectId projectId, IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> profileId2Token, out IIOParameterProfileUpdateInfoPackage value);

        /// <summary>
        /// プロセスIOリストの各信号が実行対象コンテンツの信号参照に影響を受けているかどうかを判定し、影響を受けている信号IDリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="ioLists">プロセスIOリストのRprコレクション</param>
        /// <param name="value">モジュールに変更があるプロセスIOリスト信号名</param>
        [OperationContract]
        ServiceResult GetProcessIOSignalsRequiringModuleRuleExecution(
            ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value);

        /// <summary>
        /// 通信I/Oリストの各信号が実行対象コンテンツの信号参照に影響を受けているかどうかを判定し、影響を受けている信号IDリストを返す。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="ioLists">通信I/OリストのRprコレクション</param>
        /// <param name="value">モジュールに変更がある通信I/Oリスト信号名</param>
        [ServiceKnownType(typeof(CommunicationDataId))]
        [OperationContract]
        ServiceResult GetCommIOSignalsRequiringModuleRuleExecution(
            ProjectId projectId, IEnumerable<Rpr> ioLists, out IDictionary<Rpr, IEnumerable<IOSignalId>> value);

        #endregion

        #region チェック処理に関する情報取得メソッド

        /// <summary>
        /// 安全系パラメータプロファイルの全てのプロファイルか、対象となる選択ステーションのプロファイルが
        /// RSプロジェクトに紐づく他のステーションのプロファイルを存在しているかどうかを確認する。
        /// </summary>
        /// <param name="projectID">プロジェクトID</param>
        /// <param name="rsProject">RSプロジェクト名</param>
        /// <param name="scs">選択ステーション名</param>
        /// <param name="value">確認結果</param>
        [OperationContract]
        ServiceResult ExistObsoleteSafetyIOParameterProfile(ProjectId projectID, string rsProject, string scs, out bool value);

        /// <summary>
        /// 指定したデータは、データベースから削除可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="nodeId">NodeId</param>
        /// <param name="value">削除可能フラグ</param>
        [OperationContract]
        ServiceResult CanDeleteForApplicationFolder(ProjectId projectId, NodeId nodeId, out bool value);

        /// <summary>
        /// 指定したデータは、データベースから削除可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="value">削除可能フラグ</param>
        [OperationContract]
        ServiceResult CanDeleteForSystemProject(ProjectId projectId, SystemProjectId sysPjtId, out bool value);

        /// <summary>
        /// 指定したデータは、データベースから削除可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="sysPjtId">システムプロジェクトID</param>
        /// <param name="stnName">ステーション名</param>
        /// <param name="value">削除可能フラグ</param>
        [OperationContract]
        ServiceResult CanDeleteForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out bool value);

        #endregion

        #region ACLに関する情報取得メソッド

        /// <summary>
        /// ステーションにセットしている「コンテンツのアクセス権」を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトId</param>
        /// <param name="sysPjtId">システムプロジェクトId</param>
        /// <param name="stnName">ステーション名</param>
        /// <param name="value">ステーションにセットしている「コンテンツのアクセス権」</param>
        [OperationContract]
        [ServiceKnownType(typeof(NodeSecurity))]
        ServiceResult GetAccessRightForStation(ProjectId projectId, SystemProjectId sysPjtId, StationName stnName, out INodeSecurity value);

        /// <summary>
        /// ノードにセットしている「コンテンツのアクセス権」を返す。
        /// </summary>
        /// <param name="projectId">プロジェクトId</param>
        /// <param name="rprs">Rprのリスト</param>
        /// <param name="value">ノードにセットしている「コンテンツのアクセス権」</param>
        [OperationContract]
        [ServiceKnownType(typeof(NodeSecurity))]
        ServiceResult GetAccessRightsForRprs(ProjectId projectId, IList<Rpr> rprs, out IDictionary<Rpr, INodeSecurity> value);

        /// <summary>
        /// 指定したRprに対して、削除可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="rpr">対象のProjectRpr</param>
        /// <param name="value">削除可能ならtrue、削除不可能ならfalse</param>
        [OperationContract]
        ServiceResult CanDeleteForRpr(ProjectId projectId, Rpr rpr, out bool value);

        /// <summary>
        /// 指定したRprに対して、変更可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="rpr">対象のProjectRpr</param>
        /// <param name="value">変更可能ならtrue、変更不可能ならfalse</param>
        [OperationContract]
        ServiceResult CanModifyForRpr(ProjectId projectId, Rpr rpr, out bool value);

        /// <summary>
        /// 指定したRprに対して、追加可能かどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="rpr">対象のProjectRpr</param>
        /// <param name="value">追加可能ならtrue、不可能ならfalse</param>
        [OperationContract]
        ServiceResult CanAddForRpr(ProjectId projectId, Rpr rpr, out bool value);

        /// <summary>
        /// 指定したRprに対して、フルコントロール権限であるかどうかを確認する。
        /// </summary>
        /// <param name="projectId">プロジェクトID</param>
        /// <param name="rpr">対象のProjectRpr</param>
        /// <param name="value">フルコントロール権限であるならtrue、<br />
        /// フルコントロール権限でないならfalse</param>
        [OperationContract]
        ServiceResult HasFullControl(ProjectId projectId, Rpr rpr, out bool value);

        #endregion
    }
}
