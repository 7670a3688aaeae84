using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 同期対象フォルダ種別
    /// </summary>
    [Flags]
    [Obsolete("FolderTypeを使用して下さい")]
    public enum ApplicationFolderType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Unspecified = FolderType.Unspecified,

        /// <summary>
        /// 未初期化
        /// </summary>
        Uninitialized = FolderType.Uninitialized,

        /// <summary>
        /// ApplicationNode配下のフォルダ
        /// </summary>
        ApplicationNodeId = FolderType.ApplicationNodeId,

        /// <summary>
        /// Module配下のフォルダ
        /// </summary>
        ApplicationModuleId = FolderType.ApplicationModuleId,

        /// <summary>
        /// GroupModule配下のフォルダ
        /// </summary>
        GroupApplicationModuleId = FolderType.GroupApplicationModuleId,

    }

    /// <summary>
    /// Duplicates the constants in FolderTypeDefine. The obsolete ApplicationFolderType takes its
    /// values from FolderType, not from here, so a change made here has no effect on that enum.
    /// </summary>
    internal static class ApplicationFolderTypeDefine
    {
        /// <summary>
        /// 0x10000000
        /// Bit28 = 1 -> Application
        /// Bit28 = 0 -> Class
        /// </summary>
        internal const int Application = 0x10000000;

        /// <summary>
        /// 0x01000000
        /// Application Nodes 
        /// Display Only
        /// </summary>
        internal const int ApplicationNodes= 0x01000000;

        /// <summary>
        /// 0x02000000
        /// Application Modules 
        /// like a SEBOL, Message, and Switch.
        /// </summary>
        internal const int ApplicationModules= 0x02000000;

        /// <summary>
        /// 0x03000000
        /// Group Application Modules
        /// Folders for Contains Application Modules
        /// </summary>
        internal const int GroupApplicationModules= 0x03000000;

        /// <summary>
        /// Application	2char
        /// 
        /// Upper 12 bits -> 0x100000
        /// </summary>
        internal const int Application2Char= 0x100000;
    }
}
