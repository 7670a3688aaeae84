/*
 * Factory that hands out purveyors of rule source signals. It holds no state, so one instance can
 * serve any number of callers.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule {
    /// <summary>
    /// ルールソースシグナル販売者のファクトリクラスです。
    /// </summary>
    public class RuleSourcePurveyorFactory : IRuleSourcePurveyorFactory {
        /// <summary>
        /// 新しい <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule.RuleSourcePurveyorFactory"/> クラスのインスタンスを初期化します。
        /// </summary>
        public RuleSourcePurveyorFactory() { }

        /// <summary>
        /// シグナルのルールソース販売オブジェクトを生成します。
        /// </summary>
        /// <returns>シグナルのルールソース販売オブジェクト。</returns>
        public IRuleSourceSignalPurveyor CreateRuleSourceSignalPurveyor() {
            // A new purveyor per call; the purveyor itself keeps no fields, so instances are
            // interchangeable.
            return new RuleSourceSignalPurveyor();
        }
    }
}
