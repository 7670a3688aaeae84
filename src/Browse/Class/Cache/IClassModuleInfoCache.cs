/*
 * Cached form of a class module, holding the data the class creator converts into
 * IClassModuleInfo.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    public interface IClassModuleInfoCache
    {
        /// <summary>
        /// モジュールのリビジョンに関する情報を持つオブジェクトを取得する。
        /// </summary>
        ClassModuleMeta Meta { get; }

        /// <summary>
        /// Read-only here, unlike FullName on IApplicationModuleNodeCache.
        /// </summary>
        ClassModuleName ModuleName { get; }
        /// <summary>
        /// Attachment and narrative file names have no counterpart on IClassModuleInfo.
        /// </summary>
        IList<string> AttachmentFileNames { get; }
        IList<string> NarrativeFileNames { get; }

        /// <summary>
        /// モジュールノードの切り替わりを判定するトークンを取得する。
        /// </summary>
        /// <returns>切り替わりを判定する為のトークンを表す文字列。</returns>
        ChangeSetId ChangeSetId { get; }

        /// <summary>
        /// 制御ロジックのステップ数とECL制御命令数の情報を取得する。
        /// </summary>
        ControlLogicInfo ControlLogic { get; }
    }

}
