using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// グループアプリケーションモジュールの情報を取得するためのIFです。
    /// </summary>
    public interface IGroupApplicationModuleNode : IApplicationFolderNode
    {
        /// <summary>
        /// グループアプリケーションモジュールの管理情報を取得する。
        /// </summary>
        GroupApplicationModuleMeta GroupModuleMeta { get; }

        /// <summary>
        /// グループアプリケーションモジュールに関連するURPのセットを返します。
        /// </summary>
        IGroupApplicationModuleUrpSet RelatedGroupModuleUrpSet { get; }
    }
}
