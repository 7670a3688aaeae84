using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    ///     Default implementation of ITemplateDocumentInfoCache.
    /// </summary>
    [DataContract( Namespace = "" )]
    public class TemplateDocumentInfoCache : ITemplateDocumentInfoCache
    {
        /// <summary>
        ///     Initializes this instance with the specified values.
        /// </summary>
        /// <param name="id">The target document's Id.</param>
        /// <param name="name">The target document's name.</param>
        /// <param name="template">The target document.</param>
        public TemplateDocumentInfoCache( TemplateDocumentId id, string name, ITemplateWordDocument template ) : this( id, template.Styles, template.FixedFields, template.CustomFields, name )
        {

        }

        /// <summary>
        ///     Initializes this instance with the specified values.
        /// </summary>
        /// <param name="id">The target document's Id.</param>
        /// <param name="styles">The target document's styles.</param>
        /// <param name="fixedFields">The target document's fixed fields.</param>
        /// <param name="customFields">The target document's custom fields.</param>
        /// <param name="name">The target document's name.</param>
        public TemplateDocumentInfoCache( TemplateDocumentId id, IEnumerable<StyleInfo> styles, IDictionary<FixedFieldType, string> fixedFields, IEnumerable<FieldInfo> customFields, string name )
        {
            // The sequences and dictionary are stored as given, not copied, so later changes made
            // through the caller's references show up in this cache. Null arguments are stored as
            // null.
            this.Id = id;
            this.Name = name;
            // The constructor that takes a template reads template.Styles, FixedFields and
            // CustomFields here, so it throws NullReferenceException when template is null.
            this.AllStyles = styles;
            this.AllFixedFields = fixedFields;
            this.AllCustomFields = customFields;
        }

        /// <summary>
        /// This overload leaves AllStyles, AllFixedFields and AllCustomFields null, so readers must
        /// check for null before enumerating them.
        /// </summary>
        public TemplateDocumentInfoCache( TemplateDocumentId id, string name )
        {
            this.Id = id;
            this.Name = name;
        }

        /// <summary>
        ///     Gets or sets a Id of target document.
        /// </summary>
        /// <value>
        ///     A Id of target document.
        /// </value>
        [DataMember]
        public TemplateDocumentId Id { get; private set; }

        /// <summary>
        ///     Gets or sets a name of target document.
        /// </summary>
        /// <value>
        ///     A name of target document.
        /// </value>
        [DataMember]
        public string Name { get; private set; }


        /// <summary>
        ///     Gets or sets a sequence of target document style.
        /// </summary>
        /// <value>
        ///     A sequence of target document style.
        /// </value>
        [DataMember]
        public IEnumerable<StyleInfo> AllStyles { get; private set; }

        /// <summary>
        ///     Gets or sets a dictionary of target document fixed fields.
        /// </summary>
        /// <value>
        ///     A dictionary of target document fixed fields.
        /// </value>
        [DataMember]
        public IDictionary<FixedFieldType, string> AllFixedFields { get; private set; }

        /// <summary>
        ///     Gets or sets a sequence of target document custom fields.
        /// </summary>
        /// <value>
        ///     A sequence of target document custom fields.
        /// </value>
        [DataMember]
        public IEnumerable<FieldInfo> AllCustomFields { get; private set; }
    }
}
