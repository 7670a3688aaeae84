/*
 * Cached SCS communication IO entry: its name, its CommIOType kind, and a generation status that
 * has a setter.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISCSCommIOInfoCache
    {
        #region Property

        string Name { get; }
        CommIOType Type { get; }

        string GenerationStatus { get; set; }

        #endregion
    }
}
