namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// <see cref="IIOMContainer" />用のコンテナです。 <see cref="IIOMContainer" />がget,
    /// set時に利用します。
    /// </summary>
    public interface IIOMStocker
    {
        /// <summary>
        /// <see cref="IEngineeredDataStocker" />を取得します。
        /// </summary>
        /// <returns><see cref="IEngineeredDataStocker" /></returns>
        IEngineeredDataStocker GetEngineeredDataStocker();
    }
}
