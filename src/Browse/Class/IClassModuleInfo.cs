using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// クラスモジュールを表す要素を定義する。
    /// </summary>
    public interface IClassModuleInfo
    {
        /// <summary>
        /// クラスモジュールの名前を取得する。
        /// </summary>
        ClassModuleName ModuleName { get; }

        /// <summary>
        /// モジュールノードに対応するメタ情報を取得する。
        /// </summary>
        [global::System.Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        ClassModule ModuleMeta { get; }

        /// <summary>
        /// リビジョン管理情報を取得する。
        /// </summary>
        ClassModuleMeta Meta { get; }

        /// <summary>
        /// このノードに関連付けられるURPの集合を取得する。
        /// </summary>
        IClassModuleUrpSet RelatedUrpSet { get; }

        /// <summary>
        /// このノードが表す現在のChangeSetのIDを取得する。
        /// </summary>
        ChangeSetId ChangeSetId { get; }

        /// <summary>
        /// 制御ロジックのステップ数とECL制御命令数の情報を取得する。
        /// </summary>
        ControlLogicInfo ControlLogic { get; }
    }
}
