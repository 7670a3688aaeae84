namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// <see cref="ITuningParameterContainer" />用のコンテナです。
    /// <see cref="ITuningParameterContainer" />がget, set時に利用します。
    /// </summary>
    public interface ITuningParameterStocker
    {
        /// <summary>
        /// Stockerを取得します。
        /// </summary>
        /// <returns><see cref="IEngineeredDataStocker" /></returns>
        IEngineeredDataStocker GetEngineeredDataStocker();
    }
}
