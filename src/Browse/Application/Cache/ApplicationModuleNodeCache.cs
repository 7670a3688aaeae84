/*
 * Serializable cache entry for an application module. It holds the module's meta, change set,
 * style, attachment and narrative file names, generation statuses keyed by Rpr, and an optional
 * control logic info. The two-argument constructor checks meta, meta.Target and the change set,
 * and starts every collection empty. The three-argument constructor runs it first and then also
 * requires a control logic info. ApplicationBrowseContentCreator.CreateModuleNode reads these
 * lists and statuses to build a module node.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> アプリケーションモジュールノードキャッシュクラス </summary>
    [DataContract]
    public class ApplicationModuleNodeCache : IApplicationModuleNodeCache
    {
        /// <summary>ApplicationModuleNodeCacheクラスのインスタンスを初期化します。</summary>
        /// <param name="meta">アプリケーションモジュールメタクラス</param>
        /// <param name="changeSetId">変更セットID</param>
        /// <param name="controlLogicInfo">モジュール情報</param>
        public ApplicationModuleNodeCache(ApplicationModuleMeta meta, ChangeSetId changeSetId, ControlLogicInfo controlLogicInfo) : this(meta, changeSetId)
        {
            // The chained constructor has already run, so meta and changeSetId are checked before
            // controlLogicInfo.
            ArgumentChecker.CheckNull(controlLogicInfo, "controlLogicInfo");
            this.ControlLogic = controlLogicInfo;
        }


        /// <summary>ApplicationModuleNodeCacheクラスのインスタンスを初期化します。</summary>
        /// <param name="meta">アプリケーションモジュールメタクラス</param>
        /// <param name="changeSetId">変更セットID</param>
        public ApplicationModuleNodeCache(ApplicationModuleMeta meta, ChangeSetId changeSetId)
        {
            if(meta == null)
            {
                throw new ArgumentNullException("meta");
            }
            if(meta.Target == null)
            {
                // The parameter name reported is "target", the checked property, not one of the
                // constructor's parameters.
                throw new ArgumentNullException("target"); 
            }
            if(changeSetId == null)
            {
                throw new ArgumentNullException("changeSetId");
            }

            // Style depends only on meta.Source: null gives ClassLess and anything else gives
            // ClassBased. The private setter keeps it fixed after construction.
            this.Style = (meta.Source == null) ? ApplicationStyle.ClassLess : ApplicationStyle.ClassBased;
            // The collections start empty and have private setters, so callers fill them through
            // the dictionary and list objects they get back.
            this.GenerationStatuses = new Dictionary<Rpr, string>();
            // IsBounden starts false, and ControlLogic stays null unless the three-argument
            // constructor sets it.
            this.IsBounden = false;
            this.AttachmentFileNames = new List<string>();
            this.NarrativeFileNames = new List<string>();
            this.Meta = meta;
            this.ChangeSetId = changeSetId;
        }


        /// <summary> アプリケーションモジュールのフルパス </summary>
        [DataMember]
        public ApplicationModuleName FullName { get; set; }

        /// <summary> アプリケーションスタイル </summary>
        [DataMember]
        public ApplicationStyle Style { get; private set; }

        /// <summary> アプリケーションモジュールの生成ステータス一覧 </summary>
        [DataMember]
        public IDictionary<Rpr, string> GenerationStatuses { get; private set; }

        /// <summary> アプリケーションモジュールの束縛状態 </summary>
        [DataMember]
        public bool IsBounden { get; set; }
        
        /// <summary> アプリケーションモジュールに添付されている添付ファイル名一覧 </summary>
        [DataMember]
        public IList<string> AttachmentFileNames { get; private set; }

        /// <summary> アプリケーションモジュールに添付されているナラティブ一覧 </summary>
        [DataMember]
        public IList<string> NarrativeFileNames { get; private set; }

        /// <summary> アプリケーションモジュールメタクラス </summary>
        [DataMember]
        public ApplicationModuleMeta Meta { get; private set; }

        /// <summary> 変更セットID </summary>
        [DataMember]
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary> モジュール情報 </summary>
        [DataMember]
        public ControlLogicInfo ControlLogic { get; private set; }


        /// <summary>IDの値でNodeを同じか判定する為の比較用メソッド</summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // Meta is never null after construction, so hashing by its Id always succeeds.
            return this.Meta.Id.GetHashCode();
        }
    }
}
