/*
 * Bundles the identifiers that tie a generic-name definition to related class modules: a class
 * module id, a lookup from string ids to names, a group class module id and a second class module
 * id. Every value is a settable property. One constructor takes all four values. The other leaves
 * the three ids null and the lookup empty.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public class GenericNameRelatedModuleInfo : IGenericNameRelatedModuleInfo
    {
        /// <summary>
        /// 汎用名称定義ファイルのclass_module_idを取得・設定する
        /// </summary>
        public ClassModuleId BaseClassModuleId { get; set; }

        /// <summary>
        /// クラス名の情報を取得・設定する
        ///
        /// Key=ÉNÉâÉXÉVÉXÉeÉÄã§í ID(number形式), Value=NAME(string形式)
        /// </summary>
        public IDictionary<string, string> ClassSystemTagId2TagName { get; set; }

        /// <summary>
        /// class_moduleのクラス名(UDC(汎用機器クラス))を取得・設定する
        ///
        /// 数値形式を対象とする CLASS_MODULE_ ID で指定する
        /// </summary>
        public GroupClassModuleId BaseGroupModuleId { get; set; }

        /// <summary>
        /// class_moduleのクラス名 (CS(制御計算クラス)のみ)を取得・設定する
        /// </summary>
        public ClassModuleId ClassShortcutId { get; set; }

        #region Constructor

        /// <summary>
        /// Every argument is stored as given, including null, and the dictionary is kept by
        /// reference, so later changes the caller makes to it show through
        /// ClassSystemTagId2TagName.
        /// </summary>
        public GenericNameRelatedModuleInfo(ClassModuleId classModuleId, IDictionary<string, string> systemTagId2TagName, GroupClassModuleId grModuleid, ClassModuleId classShortcutId)
        {
            BaseClassModuleId = classModuleId;
            ClassSystemTagId2TagName = systemTagId2TagName;
            BaseGroupModuleId = grModuleid;
            ClassShortcutId = classShortcutId;
        }

        public GenericNameRelatedModuleInfo()
        {
            BaseClassModuleId = null;
            // The lookup starts empty rather than null, so callers can add entries straight away;
            // the three ids stay null until they are set.
            ClassSystemTagId2TagName = new Dictionary<string, string>();
            BaseGroupModuleId = null;
            ClassShortcutId = null;
        }

        #endregion Constructor
    }
}
