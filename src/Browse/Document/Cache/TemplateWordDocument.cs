using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.OOXML.DataModels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    ///     Defines a template document.
    /// </summary>
    public class TemplateWordDocument : ITemplateWordDocument
    {
        /// <summary>
        ///     Gets a sequence of target document style.
        /// </summary>
        /// <value>
        ///     A sequence of target document style.
        /// </value>
        public IEnumerable<StyleInfo> Styles
        {
            get;
            private set;
        }

        /// <summary>
        ///     Gets a dictionary of target document fixed fields.
        /// </summary>
        /// <value>
        ///     A dictionary of target document fixed fields.
        /// </value>
        public IDictionary<FixedFieldType, String> FixedFields
        {
            get;
            private set;
        }

        /// <summary>
        ///     Gets a sequence of target document custom fields.
        /// </summary>
        /// <value>
        ///     A sequence of target document custom fields.
        /// </value>
        public IEnumerable<FieldInfo> CustomFields
        {
            get;
            private set;
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public TemplateWordDocument() : this( new List<StyleInfo>(), new Dictionary<FixedFieldType, String>(), new List<FieldInfo>() )
        {
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public TemplateWordDocument( IEnumerable<StyleInfo> styles, IDictionary<FixedFieldType, String> fixedFields, IEnumerable<FieldInfo> customFields )
        {
            this.Styles = styles;
            this.FixedFields = fixedFields;
            this.CustomFields = customFields;
        }
    }
}
