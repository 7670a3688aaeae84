/*
 * Describes a tag referenced from an application module: the module's id and name, the tag name, a
 * function block id, and the tag's properties keyed by name. The KnownType attribute lets the data
 * contract serializer rebuild the ITagProperty values in that dictionary as TagProperty instances.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// 参照されているタグの情報を保持するクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(TagProperty))]
    public class ReferenceTagInfo : IReferenceTagInfo
    {
        /// <summary>
        /// アプリケーション モジュールのIDを取得します。
        /// </summary>
        [DataMember]
        public ApplicationModuleId ApplicationModuleId { get; private set; }

        /// <summary>
        /// アプリケーション モジュール名を取得します。
        /// </summary>
        [DataMember]
        public ApplicationModuleName ApplicationModuleName { get; private set; }

        /// <summary>
        /// タグ名を取得します。
        /// </summary>
        [DataMember]
        public string TagName { get; private set; }

        /// <summary>
        /// ファンクション ブロック名を取得します。
        /// </summary>
        [DataMember]
        public FunctionBlockId FunctionBlockId { get; private set; }

        /// <summary>
        /// タグのプロパティを取得します。
        /// </summary>
        [DataMember]
        public IDictionary<string, ITagProperty> TagProperties { get; private set; }

        /// <summary>
        /// <see cref="ReferenceTagInfo"/>のインスタンスを生成します。
        /// </summary>
        /// <param name="applicationModuleid">適用先のアプリケーション モジュールのID。</param>
        /// <param name="applicationModuleName">適用先のアプリケーション モジュール名。</param>
        /// <param name="tagName">タグ名。</param>
        /// <param name="funcationBlockId">適用先ファンクションブロック名。</param>
        /// <param name="tagProperties">タグのプロパティ。</param>
        public ReferenceTagInfo(ApplicationModuleId applicationModuleid, ApplicationModuleName applicationModuleName, string tagName, FunctionBlockId funcationBlockId, IDictionary<string, ITagProperty> tagProperties)
        {
            // The module id, module name and property dictionary must be non-null, and the tag
            // name must be neither null nor empty. The function block id is not checked, so
            // FunctionBlockId may be null.
            ArgumentChecker.CheckNull(applicationModuleid, "applicationModuleid");
            ArgumentChecker.CheckNull(applicationModuleName, "applicationModuleName");
            ArgumentChecker.CheckNullOrEmpty(tagName, "tagName");
            ArgumentChecker.CheckNull(tagProperties, "tagProperties");

            this.ApplicationModuleId = applicationModuleid;
            this.ApplicationModuleName = applicationModuleName;
            this.TagName = tagName;
            FunctionBlockId = funcationBlockId;
            // The dictionary is kept by reference, so later additions or removals by the caller
            // show in TagProperties.
            TagProperties = tagProperties;
        }
    }
}
