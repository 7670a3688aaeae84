/*
 * Cached FCS switch entry: its name, global or common SwitchType, and a generation status that has
 * a setter.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSSwitchInfoCache
    {
        #region Property

        string Name { get; }

        SwitchType Type { get; }

        string GenerationStatus { get; set; }

        #endregion
    }
}
