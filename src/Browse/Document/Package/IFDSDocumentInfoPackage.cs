/*
 * Bundles FDS document info caches into one package, exposed only as a read-only enumerable
 * sequence.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package
{
    public interface IFDSDocumentInfoPackage
    {
        IEnumerable<IFDSDocumentInfoCache> InfoCaches { get; }
    }
}
