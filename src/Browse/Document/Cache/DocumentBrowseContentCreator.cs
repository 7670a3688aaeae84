/*
 * Turns cached document records received from the server into the browse-side document info
 * objects, attaching a related Urp set to each one. The two public batch methods reject a null
 * sequence and convert every element in order into a new list, so the whole input is enumerated
 * once before returning. For FDS documents the Urp set is created from the document id, then given
 * the generated-document name (only when one exists) and every user paragraph name. For templates
 * it is given the template name.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using System.Collections.Generic;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    internal class DocumentBrowseContentCreator : IDocumentBrowseContentCreator
    {
        /// <summary>
        /// Builds the per-document Urp sets; it is used on every conversion, so it must be supplied
        /// before any Create call.
        /// </summary>
        private IDocumentUrpHelper urpHelper;

        public DocumentBrowseContentCreator(IDocumentUrpHelper urpHelper)
        {
            this.urpHelper = urpHelper;
        }

        public IEnumerable<IFDSDocumentInfo> CreateFDSDocumentInfos(IEnumerable<IFDSDocumentInfoCache> caches)
        {
            if (caches == null)
            {
                throw new ArgumentNullException("caches");
            }

            List<IFDSDocumentInfo> infos = new List<IFDSDocumentInfo>();
            // The loop runs eagerly, so a failure on any element throws before a partial list is
            // returned.
            foreach (var cache in caches)
            {
                infos.Add(this.CreateFDSDocumentInfo(cache));
            }

            return infos;
        }

        public IEnumerable<ITemplateDocumentInfo> CreateTemplateDocumentInfos(IEnumerable<ITemplateDocumentInfoCache> caches)
        {
            if (caches == null)
            {
                throw new ArgumentNullException("caches");
            }

            List<ITemplateDocumentInfo> infos = new List<ITemplateDocumentInfo>();
            foreach (var cache in caches)
            {
                infos.Add(this.CreateTemplateDocumentInfo(cache));
            }

            return infos;
        }

        private IFDSDocumentInfo CreateFDSDocumentInfo(IFDSDocumentInfoCache cache)
        {
            // A fresh Urp set is made per cache and keyed by the cache's Id.
            var relatedUrpSet = this.urpHelper.CreateFDSUrpSet(cache.Id);
            // When HasGeneratedDocument is false, GeneratedDocumentName is not passed on, even if
            // it holds a value.
            if (cache.HasGeneratedDocument)
            {
                relatedUrpSet.SetGeneratedDocumentName(cache.GeneratedDocumentName);
            }

            // Every user paragraph name is added in the cache's order, duplicates included; an
            // empty list adds none.
            foreach (var name in cache.UserParagraphDocumentNames)
            {
                relatedUrpSet.AddParagraph(name);
            }

            return new FDSDocumentInfo(cache, relatedUrpSet);
        }

        /// <summary>
        /// Public so a single template cache can be converted; unlike the batch methods it does no
        /// null check, so a null cache fails when Id is read.
        /// </summary>
        public ITemplateDocumentInfo CreateTemplateDocumentInfo(ITemplateDocumentInfoCache cache)
        {
            var relatedUrpSet = this.urpHelper.CreateTemplateUrpSet(cache.Id);
            relatedUrpSet.SetTemplateDocumentName(cache.Name);
            return new TemplateDocumentInfo(cache, relatedUrpSet);
        }
    }
}
