using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// アプリケーションのフォルダを表す要素を定義する。
    /// </summary>
    public interface IApplicationFolderNode
    {
        /// <summary>
        /// フォルダ名を取得する。
        /// </summary>
        /// <returns>フォルダ名。</returns>
        ApplicationFolderName FolderName_ { get; }

        /// <summary>
        /// 子要素を持つか否かを取得する。
        /// </summary>
        bool HasChildren { get; }

        /// <summary>
        /// このノードが対応するメタ情報を取得する。
        /// </summary>
        [global::System.Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        ApplicationFolder FolderMeta { get; }

        /// <summary>
        /// リビジョン管理情報を取得する。
        /// </summary>
        ApplicationFolderMeta Meta { get; }

        /// <summary>
        /// このノードに関連付けられるURPの集合を取得する。
        /// </summary>
        IApplicationNodeUrpSet RelatedUrpSet { get; }
    }
}
