/*
 * Compares class folder metadata before and after a modification and returns the IDs of the
 * folders whose name or parent changed. Both public methods check their arguments and then call
 * one shared loop with a different comparison delegate. The loop walks only the before-dictionary.
 * It looks up each folder's ID in the after-dictionary and keeps the ID when the delegate returns
 * true.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスフォルダを変更内容から選択する機能。
    /// </summary>
    public static class ClassFolderSelector
    {
        /// <summary>
        /// クラスフォルダ名が変更されているクラスフォルダの識別情報を選択して返す。
        /// </summary>
        /// <param name="beforeModifyClassFolders">更新前のクラスフォルダ情報。</param>
        /// <param name="afterModifyClassFolders">更新後のクラスフォルダ情報。</param>
        /// <returns>クラスフォルダ名が変更されているクラスフォルダの識別情報一覧。</returns>
        /// <exception cref="ArgumentNullException">呼出し側が渡した引数がnullだった場合。</exception>
        public static IEnumerable<ClassNodeId> SelectModifiedFolderName(
            IDictionary<ClassNodeId, IClassFolderInfoCache> beforeModifyClassFolders,
            IDictionary<ClassNodeId, ClassFolderMeta> afterModifyClassFolders)
        {
            ArgumentChecker.CheckNull(beforeModifyClassFolders, "beforeModifyClassFolders");
            ArgumentChecker.CheckNull(afterModifyClassFolders, "afterModifyClassFolders");

            // The comparison is culture-invariant and case-sensitive. For example, before "Pump"
            // and after "pump" compare as different, so that folder's ID is returned.
            return SelectClassNodeId(beforeModifyClassFolders, afterModifyClassFolders,
                (loadedMeta, dbMeta) => { return string.Compare(loadedMeta.Name, dbMeta.Name, StringComparison.InvariantCulture) != 0; });
        }

        /// <summary>
        /// 親のクラスフォルダが変更されているクラスフォルダの識別情報を選択して返す。
        /// </summary>
        /// <param name="beforeModifyClassFolders">更新前のクラスフォルダ情報。</param>
        /// <param name="afterModifyClassFolders">更新後のクラスフォルダ情報。</param>
        /// <returns>親のクラスフォルダが変更されているクラスフォルダの識別情報一覧。</returns>
        /// <exception cref="ArgumentNullException">呼出し側が渡した引数がnullだった場合。</exception>
        public static IEnumerable<ClassNodeId> SelectModifiedFolderParent(
            IDictionary<ClassNodeId, IClassFolderInfoCache> beforeModifyClassFolders,
            IDictionary<ClassNodeId, ClassFolderMeta> afterModifyClassFolders)
        {
            ArgumentChecker.CheckNull(beforeModifyClassFolders, "beforeModifyClassFolders");
            ArgumentChecker.CheckNull(afterModifyClassFolders, "afterModifyClassFolders");

            // object.Equals treats two null parents as equal. Otherwise it uses the parent type's
            // own Equals, so a folder moved from parent 3 to parent 5 is selected.
            return SelectClassNodeId(beforeModifyClassFolders, afterModifyClassFolders,
                (loadedMeta, dbMeta) => { return !object.Equals(loadedMeta.Parent, dbMeta.Parent); });
        }

        /// <summary>
        /// クラスノードの識別子を選択する。
        /// </summary>
        /// <param name="beforeModifyClassFolders">修正前のクラスフォルダ情報。</param>
        /// <param name="afterModifyClassFolders">修正後のクラスフォルダ情報。</param>
        /// <param name="conditionsForTrue">どの条件が必要かを表すデリゲート。</param>
        /// <returns>どの条件も満たしているクラスノードの識別子一覧。</returns>
        private static IEnumerable<ClassNodeId> SelectClassNodeId(
            IDictionary<ClassNodeId, IClassFolderInfoCache> beforeModifyClassFolders,
            IDictionary<ClassNodeId, ClassFolderMeta> afterModifyClassFolders,
            Func<ClassFolderMeta, ClassFolderMeta, bool> conditionsForTrue)
        {
            // The result is built eagerly into a list. Changes made to the dictionaries after the
            // call therefore do not affect it, and its order follows the before-dictionary's
            // Values enumeration.
            IList<ClassNodeId> ret = new List<ClassNodeId>();

            foreach (IClassFolderInfoCache beforeFolder in beforeModifyClassFolders.Values)
            {
                // A folder ID that is in the before-dictionary but missing from the
                // after-dictionary makes this lookup fail, for example with KeyNotFoundException
                // on a Dictionary. Folders that are only in the after-dictionary are never
                // examined.
                ClassFolderMeta loaded = afterModifyClassFolders[beforeFolder.Meta.Id];

                // The delegate gets the after-modification meta first and the before-modification
                // meta second. Both current delegates are symmetric, so the order does not change
                // their result.
                if (conditionsForTrue.Invoke(loaded, beforeFolder.Meta))
                {
                    ret.Add(loaded.Id);
                }
            }

            return ret;
        }
    }
}
