using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// グループクラスモジュールの情報を取得するためのIFです。
    /// </summary>
    public interface IGroupClassModuleInfo : IClassFolderInfo
    {
        /// <summary>
        /// グループクラスモジュールの管理情報を取得する。
        /// </summary>
        GroupClassModuleMeta GroupModuleMeta { get; }

        /// <summary>
        /// グループクラスモジュールに関連するURPのセットを返します。
        /// </summary>
        IGroupClassModuleUrpSet RelatedGroupModuleUrpSet { get; }
    }

}
