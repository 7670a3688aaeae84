/*
 * Cached HIS graphic entry: its name and its GraphicType kind, both read-only.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IHISGraphicInfoCache
    {
        #region Property

        string Name { get; }

        GraphicType Type { get; }
        #endregion
    }
}
