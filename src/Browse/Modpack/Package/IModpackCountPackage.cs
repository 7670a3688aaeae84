/*
 * Packages modpack counts keyed by status, the same shape GetModpackCount returns.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Package
{
    public interface IModpackCountPackage
    {
        IDictionary<ModpackStatus, ModpackCount> ModpackCounts { get; }
    }
}
