using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// The URPs related to a system project, under its root folder.
    /// </summary>
    public interface ISystemProjectUrpSet : IUrpSet
    {
    }
}
