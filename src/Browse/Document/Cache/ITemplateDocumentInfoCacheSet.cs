/*
 * Mutable set of template document caches, registered whole and released by id.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// Unlike IFDSDocumentInfoCacheSet, it has no lookup or presence check by id, only the full
    /// Caches sequence.
    /// </summary>
    public interface ITemplateDocumentInfoCacheSet
    {
        IEnumerable<ITemplateDocumentInfoCache> Caches { get; }

        void Register(ITemplateDocumentInfoCache cache);

        void Release(TemplateDocumentId id);

        ITemplateDocumentInfoCacheSet DeepCopy();
    }
}
