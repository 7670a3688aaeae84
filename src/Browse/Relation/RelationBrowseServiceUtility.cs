/*
 * Writes the result of an instantiation list query to a logger at debug level, as a header
 * followed by one block of lines per entry.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="RelationBrowseService"/>クラスのユーティリティ メソッドを提供するクラスです。
    /// </summary>
    public static class RelationBrowseServiceUtility
    {
        /// <summary>
        /// 取得した<see cref="RelationBrowseService.GetInstantiationList"/>メソッドの実行結果をログを出力します。
        /// <para>ログは「DEBUG」レベルで出力されます。</para>
        /// </summary>
        /// <param name="instantiationEntries">インスタンス化エントリのコレクション。</param>
        /// <param name="logger">ロガー。</param>
        public static void WriteGetInstantiationListResultLog(IEnumerable<IInstantiationEntry> instantiationEntries, ILogger logger)
        {
            // The header is written even when the collection is empty.
            logger.Debug("GetInstantiationList result.");
            // Each optional name is logged only when present. PIDTag is concatenated without a
            // check, and C# string concatenation turns a null tag into an empty string.
            foreach (IInstantiationEntry entry in instantiationEntries)
            {

                logger.Debug("  PIDTag == " + entry.PIDTag + ". ");
                if (entry.IOTagInIOList != null)
                {
                    logger.Debug("  IOTagInIOList == " + entry.IOTagInIOList.Name + ". ");
                }

                if (entry.LogicalGroupName != null)
                {
                    logger.Debug("  LogicalGroupName == " + entry.LogicalGroupName.Name + ". ");
                }

                if (entry.Application != null)
                {
                    logger.Debug("  Application#FullName == " + entry.Application.FullName + ". ");
                    logger.Debug("  Application#Name == " + entry.Application.Name + ". ");
                    logger.Debug("  Application#Path == " + entry.Application.Path + ". ");
                }

                if (entry.OriginalClass != null)
                {
                    logger.Debug("  OriginalClass#Name == " + entry.OriginalClass.Name + ". ");
                }

                if (entry.IOTagInClassModule != null)
                {
                    logger.Debug("  IOTagInClassModule#Name" + entry.IOTagInClassModule.Name + ". ");
                }

                // IOParameters is enumerated without a null check, so each entry must carry a
                // dictionary. Keys are written through the enum's ToString, one line per column.
                foreach (KeyValuePair<IOColumnType, string> ioparam in entry.IOParameters)
                {
                    logger.Debug("    IOParameters Key == " + ioparam.Key + " Value == " + ioparam.Value + ". ");
                }
            }
        }

    }
}
