namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// <see cref="IIOContainer" />用のコンテナです。 <see cref="IIOContainer" />がget,
    /// set時に利用します。
    /// </summary>
    public interface IIOStocker
    {
        /// <summary>
        /// <see cref="IEngineeredDataStocker" />を取得します。
        /// </summary>
        /// <returns><see cref="IEngineeredDataStocker" /></returns>
        IEngineeredDataStocker GetEngineeredDataStocker();
    }
}
