/*
 * Cached FCS communication IO entry: its name, its CommIOType kind, and a generation status.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSCommIOInfoCache
    {
        #region Property

        string Name { get; }
        CommIOType Type { get; }
        /// <summary>
        /// Generation status is the only member with a setter.
        /// </summary>
        string GenerationStatus { get; set; }

        #endregion
    }
}
