using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// チェンジセットが持つ変更ファイル情報
	/// 
	/// 各信号種別やModuleRule、TuningParameterFileのチェンジセット。
	/// </summary>
	public interface IEngineeredChangeSet
	{
		/// <summary>
		/// チェンジセットID
		/// </summary>
		ChangeSetId Id { get; }

		/// <summary>
		/// I/O信号の変更ファイル情報
		/// </summary>
		IList<IFileChange> IO { get; }

		/// <summary>
		/// Safety I/O信号の変更ファイル情報
		/// </summary>
		IList<IFileChange> SIO { get; }

		/// <summary>
		/// I/Oモジュールの変更ファイル情報
		/// </summary>
		IList<IFileChange> IOM { get; }

		/// <summary>
		/// Safety I/Oモジュールの変更ファイル情報
		/// </summary>
		IList<IFileChange> SIOM { get; }
        /// <summary>
        /// 通信データの変更ファイル情報
        /// </summary>
        IList<IFileChange> CommunicationData { get; }


        /// <summary>
        /// Safety通信データの変更ファイル情報
        /// </summary>
        IList<IFileChange> SafetyCommunicationData { get; }

		/// <summary>
		/// タグパラメータの変更ファイル情報
		/// </summary>
		IList<IFileChange> TagParameter { get; }

		/// <summary>
		/// アラーム属性の変更ファイル情報
		/// </summary>
		IList<IFileChange> AlarmAttribute { get; }

		/// <summary>
		/// プロセスアラーム設定の変更ファイル情報
		/// </summary>
		IList<IFileChange> AlarmProfile { get; }

		/// <summary>
		/// チューニングパラメータの変更ファイル情報
		/// </summary>
		IList<IFileChange> TuningParameter { get; }

		/// <summary>
		/// モジュール運用規定値の変更ファイル情報
		/// 
		/// ClassModuleMeta.rcf の変更は含まない。
		/// </summary>
		IList<IFileChange> ModuleRule { get; }

		/// <summary>
		/// 基本階層変更権原ファイル情報
		/// </summary>
		IList<IFileChange> ClassModuleMeta { get; }
        // new in rel4.2
        /// <summary>
        /// フィージビリティー条件定義定義の変更ファイル情報
        /// </summary>
        IList<IFileChange> AlarmProfileValidation { get; }
        /// <summary>
        /// FCSスイッチ記録メッセージ定義の変更ファイル情報
        /// </summary>
        IList<IFileChange> FCSSwitchMessage { get;}
        
        /// <summary>
        /// New Safety I/O Parameter Profile File.
        /// </summary>
        IList<IFileChange> SafetyIOParameterProfile { get;}

        /// <summary>
        /// モジュール運用規定値定義(IO 更新状態)の変更ファイル情報
        /// </summary>
        IList<IFileChange> ModuleRuleIOUpdateStates { get; }

	}
}
