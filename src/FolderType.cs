using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 同期対象フォルダ種別
    /// </summary>
    [Flags]
    public enum FolderType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Unspecified = -1,

        /// <summary>
        /// 未初期化
        /// </summary>
        Uninitialized = 0,

        /// <summary>
        /// ApplicationNode配下のフォルダ
        /// </summary>
        ApplicationNodeId = FolderTypeDefine.Application + FolderTypeDefine.ApplicationNodes + 0x110000,

        /// <summary>
        /// Module配下のフォルダ
        /// </summary>
        ApplicationModuleId = FolderTypeDefine.Application + FolderTypeDefine.ApplicationModules + 0x110000,

        /// <summary>
        /// GroupModule配下のフォルダ
        /// </summary>
        GroupApplicationModuleId = FolderTypeDefine.Application + FolderTypeDefine.GroupApplicationModules + 0x110000,

        /// <summary>
        /// ClassNode配下のフォルダ
        /// </summary>
        ClassNodeId = FolderTypeDefine.Class + FolderTypeDefine.ClassNodes + 0x110000,

        /// <summary>
        /// Module配下のフォルダ
        /// </summary>
        ClassModuleId = FolderTypeDefine.Class + FolderTypeDefine.ClassModules + 0x110000,

        /// <summary>
        /// GroupModule配下のフォルダ
        /// </summary>
        GroupClassModuleId = FolderTypeDefine.Class + FolderTypeDefine.GroupClassModules + 0x110000


    }

    /// <summary>
    /// Each Class constant equals its Application counterpart except for the top bits, 0x20000000
    /// against 0x10000000, which is what separates the class ids from the application ids.
    /// </summary>
    internal static class FolderTypeDefine
    {
        /// <summary>
        /// 0x10000000
        /// Bit28 = 1 -> Application
        /// Bit28 = 0 -> Class
        /// </summary>
        internal const int Application = 0x10000000;
        internal const int Class = 0x20000000;

        /// <summary>
        /// 0x01000000
        /// Application Nodes 
        /// Display Only
        /// </summary>
        internal const int ApplicationNodes= 0x01000000;
        internal const int ClassNodes = 0x01000000;

        /// <summary>
        /// 0x02000000
        /// Application Modules 
        /// like a SEBOL, Message, and Switch.
        /// </summary>
        internal const int ApplicationModules= 0x02000000;
        internal const int ClassModules = 0x02000000;

        /// <summary>
        /// 0x03000000
        /// Group Application Modules
        /// Folders for Contains Application Modules
        /// </summary>
        internal const int GroupApplicationModules= 0x03000000;
        internal const int GroupClassModules = 0x03000000;

        /// <summary>
        /// Application	2char
        /// 
        /// Upper 12 bits -> 0x100000
        /// </summary>
        internal const int Application2Char= 0x100000;
        internal const int Class2char = 0x100000;
    }
}
