using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// アプリケーションのモジュールを表す要素を定義する。
    /// </summary>
    public interface IApplicationModuleNode
    {
        /// <summary>
        /// アプリケーションの名前を取得する。
        /// </summary>
        /// <returns>アプリケーションモジュールの名前。</returns>
        ApplicationModuleName ModuleName { get; }

        /// <summary>
        /// スタイル形式を取得する。
        /// </summary>
        ApplicationStyle Style { get; }

        /// <summary>
        /// 生成状態を取得する。
        /// </summary>
        /// <returns>各URPにおける生成された状態。</returns>
        IDictionary<Urp, string> GenerationStatuses { get; }

        /// <summary>
        /// クラスとの縛りの有無を返す。 真の場合はアプリケーションの参照元が切り替わる際にこのアプリケーションも切り替わる。
        /// </summary>
        /// <returns>クラスとの縛りの有無を表す値、有るならば真。</returns>
        bool IsBounden { get; }

        /// <summary>
        /// このノードが対応するメタ情報を取得する。
        /// </summary>
        [global::System.Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        ApplicationModule ModuleMeta { get; }

        /// <summary>
        /// リビジョン管理情報を取得する。
        /// </summary>
        ApplicationModuleMeta Meta { get; }

        /// <summary>
        /// このノードに関連付けられるURPの集合を取得する。
        /// </summary>
        IApplicationModuleUrpSet RelatedUrpSet { get; }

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
