namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Interface of InvalidDataInfo
    /// </summary>
    public interface IInvalidDataInfo
    {
        /// <summary>
        /// To string.
        /// </summary>
        /// <returns></returns>
        string ToString();
    }
}
