/*
 * Read-only view of one template document: its id, name, styles, fixed fields, custom fields and
 * related Urp set. The setters are private, so values are fixed once a constructor has run.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    internal class TemplateDocumentInfo: ITemplateDocumentInfo
    {
        /// <summary>
        /// Reads every value from the cache and forwards it to the full constructor, keeping the
        /// cache's collection references rather than copies.
        /// </summary>
        public TemplateDocumentInfo(ITemplateDocumentInfoCache cache, ITemplateUrpSet relatedUrpSet)
            : this(
                cache.Id, 
                cache.Name, 
                cache.AllStyles, 
                cache.AllFixedFields, 
                cache.AllCustomFields, 
                relatedUrpSet)
        { }

        /// <summary>
        /// The collections are stored by reference; fixedFields is keyed by FixedFieldType with
        /// text values.
        /// </summary>
        public TemplateDocumentInfo(
            TemplateDocumentId id, 
            string name, 
            IEnumerable<StyleInfo> styles,
            IDictionary<FixedFieldType, string> fixedFields,
            IEnumerable<FieldInfo> customFields,
            ITemplateUrpSet relatedUrpSet)
        {
            Id = id;
            Name = name;
            AllStyles = styles;
            AllFixedFields = fixedFields;
            AllCustomFields = customFields;
            RelatedUrpSet = relatedUrpSet;
        }

        /// <summary>
        /// Leaves AllStyles, AllFixedFields and AllCustomFields null, so callers of an instance
        /// built this way must allow for null collections.
        /// </summary>
        public TemplateDocumentInfo(
            TemplateDocumentId id,
            string name,
            ITemplateUrpSet relatedUrpSet)
        {
            Id = id;
            Name = name;
            RelatedUrpSet = relatedUrpSet;
        }

        public TemplateDocumentId Id
        {
            get;
            private set;
        }

        public string Name
        {
            get;
            private set;
        }

        public IEnumerable<StyleInfo> AllStyles
        {
            get;
            private set;
        }

        public IDictionary<FixedFieldType, string> AllFixedFields
        {
            get;
            private set;
        }

        public IEnumerable<FieldInfo> AllCustomFields
        {
            get;
            private set;
        }

        public ITemplateUrpSet RelatedUrpSet
        {
            get; private set;
        }
    }
}
