/*
 * Wraps an engineered data stocker so it can be handed on as a tuning parameter stocker; the
 * wrapped object is the class's only state, and GetEngineeredDataStocker returns it unchanged. It
 * is serialized through a named data member, with EngineeredDataStocker declared as a known type
 * so the interface-typed field can be deserialized.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// Engineered TuningParameter Stockerクラス
    /// </summary>
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    [global::System.Serializable]
    public class TuningParameterStocker : ITuningParameterStocker
    {
        /// <summary>
        /// Engineered Stocker
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stocker">Engineered Stocker</param>
        public TuningParameterStocker(IEngineeredDataStocker stocker)
        {
            this.engineeredDataStocker = stocker;
        }

        /// <summary>
        /// Engineered Stockerを取得します
        /// </summary>
        /// <returns>Engineered Stockerを返します</returns>
        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return this.engineeredDataStocker;
        }
    }
}
