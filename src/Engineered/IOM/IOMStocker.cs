/*
 * Wraps an engineered data stocker so it can be handed out and serialized as IOM information. The
 * single field is a data member named engineeredDataStocker, and the KnownType attribute lets the
 * serializer restore an EngineeredDataStocker behind that interface-typed field.
 * GetEngineeredDataStocker returns the same instance that the constructor or deserialization set.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOM情報クラスです。
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    public class IOMStocker : IIOMStocker
    {
        /// <summary>
        /// エンジニアリング情報ストッカーです。
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;

        /// <summary>
        /// IOM情報クラスのコンストラクタです。
        /// </summary>
        /// <param name="engineeredDataStocker"><see cref="IEngineeredDataStocker"/>のインスタンス</param>
        public IOMStocker(IEngineeredDataStocker engineeredDataStocker)
        {
            this.engineeredDataStocker = engineeredDataStocker;
        }

        /// <summary>
        /// エンジニアリング情報ストッカーの値を取得します。
        /// </summary>
        /// <returns>エンジニアリング情報ストッカー</returns>
        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return engineeredDataStocker;
        }
    }
}
