namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// <see cref="ITagParameterContainer" />用のコンテナです。
    /// <see cref="ITagParameterContainer" />がget, set時に利用します。
    /// </summary>
    public interface ITagParameterStocker
    {
        /// <summary>
        /// Stockerを取得します。
        /// </summary>
        /// <returns><see cref="IEngineeredDataStocker" /></returns>
        IEngineeredDataStocker GetEngineeredDataStocker();
    }
}
