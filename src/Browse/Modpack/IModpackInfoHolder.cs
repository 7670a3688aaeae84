/*
 * Pairs a ModpackCount with a sequence of modpack views; the service returns one per status.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    public interface IModpackInfoHolder
    {
        ModpackCount Count { get; }
        IEnumerable<IModpackInfo> Modpacks { get; }
    }
}
