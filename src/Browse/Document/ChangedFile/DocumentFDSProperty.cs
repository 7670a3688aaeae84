using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Document;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile
{
    public class DocumentFDSProperty
    {
        /// <summary>
        ///     Gets the specified value of fdsDocumentId.
        /// </summary>
        public FDSDocumentId FDSDocumentId { get; private set; }

        /// <summary>
        ///     Gets the specified value of FdsProperty.
        /// </summary>
        public FDSProperty FdsProperty { get; set; }

        /// <summary>
        ///     Gets the specified value of TocLayout.
        /// </summary>
        public TOCLayout TocLayout { get; set; }

        /// <summary>
        ///     Gets the specified value of FDSDocumentName.
        /// </summary>
        public string FDSDocumentName { get; set; }

        /// <summary>
        ///     Gets the specified value of ParagraphisDocumentNames.
        /// </summary>
        public IList<string> ParagraphisDocumentNames { get; set; }

        /// <summary>
        ///     Initializes this instance with the specified values.
        /// </summary>
        /// <param name="fdsDocumentId">The FDS document Id.</param>
        /// <param name="fdsProperty">The FDS document property.</param>
        public DocumentFDSProperty( FDSDocumentId fdsDocumentId, FDSProperty fdsProperty )
        {
            // FDSDocumentName and TocLayout start as null and stay null until a caller sets them.
            // ParagraphisDocumentNames starts as an empty list, never null, so it can be added to
            // directly.
            this.FDSDocumentId = fdsDocumentId;
            this.FdsProperty = fdsProperty;
            this.FDSDocumentName = null;
            this.TocLayout = null;
            this.ParagraphisDocumentNames = new List<string>();
        }
    }
}
