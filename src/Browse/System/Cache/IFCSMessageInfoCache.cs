/*
 * Cached FCS message entry: its name, its MessageType kind, and a generation status that has a
 * setter.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSMessageInfoCache
    {
        #region Property

        string Name { get; }
        MessageType Type { get; }
        string GenerationStatus { get; set; }

        #endregion
    }
}
