/*
 * Models one row of an instantiation list: a PID tag together with the class module it was
 * instantiated from (name, id, and group class module name and id), the target application and
 * group application modules, the IO tag as named in the class module and in the IO list, the
 * logical group, and two dictionaries of column values. It is a data contract whose properties all
 * have private setters, so only the constructor or deserialization can fill it. Values are stored
 * without null checks.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="RelationBrowseService"/>のインスタンス化リストから取得される1エントリを意味するインタフェースです。
    /// </summary>
    [DataContract]
    public class InstantiationEntry : IInstantiationEntry
    {
        /// <summary>
        /// PIDタグ名を取得します。
        /// </summary>
        [DataMember]
        public string PIDTag { get; private set; }

        /// <summary>
        /// クラスモジュールの名称を取得します。
        /// </summary>
        [DataMember]
        public ClassModuleName OriginalClass { get; private set; }

        /// <summary>
        /// アプリケーションモジュールの名称を取得します。
        /// </summary>
        [DataMember]
        public ApplicationModuleName Application { get; private set; }

        /// <summary>
        /// クラスモジュール上のIOタグ名を取得します。
        /// </summary>
        [DataMember]
        public IOTagName IOTagInClassModule { get; private set; }

        /// <summary>
        /// エンジニアリングIOリスト上のIOタグ名を取得します。
        /// </summary>
        [DataMember]
        public IOTagName IOTagInIOList { get; private set; }

        /// <summary>
        /// 論理グループ名を取得します。
        /// </summary>
        [DataMember]
        public LogicalGroupName LogicalGroupName { get; private set; }

        /// <summary>
        /// IO情報を取得します。
        /// </summary>
        [DataMember]
        public IDictionary<IOColumnType, string> IOParameters { get; private set; }

        /// <summary>
        /// 諸元情報(ユーザー定義列情報)を取得します。
        /// </summary>
        [DataMember]
        public IDictionary<int, string> UserDefinitionColumns { get; private set; }

        /// <summary>
        /// クラスモジュールIDを取得します。
        /// </summary>
        [DataMember]
        public ClassModuleId OriginalClassModuleId { get; private set; }

        /// <summary>
        /// グループクラスモジュール名を取得します。
        /// </summary>
        [DataMember]
        public GroupClassModuleName OriginalGroupClassModuleName { get; private set; }

        /// <summary>
        /// グループクラスモジュールIDを取得します。
        /// </summary>
        [DataMember]
        public GroupClassModuleId OriginalGroupClassModuleId { get; private set; }

        /// <summary>
        /// グループアプリケーションモジュール名を取得します。
        /// </summary>
        [DataMember]
        public GroupApplicationModuleName GroupApplicationModuleName { get; private set; }

        /// <summary>
        /// <see cref="InstantiationEntry"/>クラスのコンストラクタです。
        /// </summary>
        /// <param name="pidTag">PIDタグ</param>
        /// <param name="classModuleName">クラスモジュール名</param>
        /// <param name="applicationModuleName">アプリケーションモジュール名</param>
        /// <param name="ioTagInClassModule">クラスモジュール上のIOタグ</param>
        /// <param name="ioTagInIOList">IOリスト上のIOタグ</param>
        /// <param name="logicalGroupName">論理グループ名</param>
        /// <param name="ioParameters">IO情報</param>
        public InstantiationEntry(string pidTag, ClassModuleName classModuleName,
             ApplicationModuleName applicationModuleName, IOTagName ioTagInClassModule,
             IOTagName ioTagInIOList, LogicalGroupName logicalGroupName, IDictionary<IOColumnType, string> ioParameters,
             IDictionary<int, string> userDefinitionColumns, ClassModuleId originalClassModuleId,
             GroupClassModuleName originalGroupClassModuleName, GroupClassModuleId originalGroupClassModuleId,
             GroupApplicationModuleName groupApplicationModuleName)
        {
            // No argument is validated. RelationBrowseServiceUtility's log writer skips null names
            // and modules, but it enumerates IOParameters directly, so entries passed to it need
            // that dictionary set.
            this.PIDTag = pidTag;
            this.OriginalClass = classModuleName;
            this.Application = applicationModuleName;
            // Both IO tag arguments have type IOTagName, so swapping them at a call site still
            // compiles. The first is the tag name inside the class module, and the second is the
            // name in the engineering IO list.
            this.IOTagInClassModule = ioTagInClassModule;
            this.IOTagInIOList = ioTagInIOList;
            this.LogicalGroupName = logicalGroupName;
            // IOParameters is keyed by IO column type, and UserDefinitionColumns by an integer
            // column key. Both dictionaries are kept by reference, so changes the caller makes
            // afterwards show through.
            this.IOParameters = ioParameters;
            this.UserDefinitionColumns = userDefinitionColumns;

            //　追加プロパティ
            this.OriginalClassModuleId = originalClassModuleId;
            // Each group name is stored separately from its matching id, and nothing checks that
            // the two describe the same module.
            this.OriginalGroupClassModuleName = originalGroupClassModuleName;
            this.OriginalGroupClassModuleId = originalGroupClassModuleId;
            this.GroupApplicationModuleName = groupApplicationModuleName;
        }
    }
}
