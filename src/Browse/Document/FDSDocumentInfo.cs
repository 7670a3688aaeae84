/*
 * Read-only view of one FDS document for browse callers, filled once from a cache plus the Urp set
 * built for it. Every value is copied by reference from the cache at construction, and the setters
 * are private, so nothing outside the class can reassign them.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    internal class FDSDocumentInfo : IFDSDocumentInfo
    {
        /// <summary>
        /// When cache is an FDSDocumentInfoCache, UserParagraphDocumentNames is that cache's live
        /// list, so later Register or Release calls on the cache show through this object.
        /// </summary>
        public FDSDocumentInfo( IFDSDocumentInfoCache cache, IFDSUrpSet relatedUrpSet )
        {
            Id = cache.Id;
            Name = cache.Name;
            Comment = cache.Comment;
            TemplateFileName = cache.TemplateFileName;
            Summary = cache.Summary;
            CustomFields = cache.CustomFields;
            Revisions = cache.Revisions;
            TOCRoot = cache.TOCRoot;
            HasGeneratedDocument = cache.HasGeneratedDocument;
            GeneratedDocumentName = cache.GeneratedDocumentName;
            UserParagraphDocumentNames = cache.UserParagraphDocumentNames;
            TOCVPVersion = cache.TOCVPVersion;
            RelatedUrpSet = relatedUrpSet;
        }

        public FDSDocumentId Id { get; private set; }

        public string Name { get; private set; }

        public string Comment { get; private set; }

        public string TemplateFileName { get; private set; }

        public Summary Summary { get; private set; }

        public CustomFields CustomFields { get; private set; }

        public Revisions Revisions { get; private set; }

        public TOCRoot TOCRoot { get; private set; }

        public bool HasGeneratedDocument { get; private set; }

        public string GeneratedDocumentName { get; private set; }

        public IEnumerable<string> UserParagraphDocumentNames { get; private set; }

        public string TOCVPVersion { get; private set; }

        /// <summary>
        /// Built by DocumentBrowseContentCreator from the same cache's id and names.
        /// </summary>
        public IFDSUrpSet RelatedUrpSet { get; private set; }
    }
}
