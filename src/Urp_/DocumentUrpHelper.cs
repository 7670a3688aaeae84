/*
 * Creates Urps for the document, docs, templates and FDS folders at construction, and creates
 * template and FDS Urp sets for single documents. The stored IUrpHelper is passed to each set, so
 * each set resolves paths through it.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    public class DocumentUrpHelper : IDocumentUrpHelper
    {
        public Urp Document { get; private set; }
        public Urp Docs { get; private set; }
        public Urp Templates { get; private set; }
        public Urp FDS { get; private set; }

        #region - IDocumentUrpHelper Members -

        /// <summary>
        /// The id is passed to the set without a check here.
        /// </summary>
        public ITemplateUrpSet CreateTemplateUrpSet(TemplateDocumentId templateId)
        {
            return new TemplateUrpSet(templateId, this.urpHelper);
        }

        public IFDSUrpSet CreateFDSUrpSet(FDSDocumentId fdsId)
        {
            return new FDSUrpSet(fdsId, this.urpHelper);
        }

        #endregion

        private IUrpHelper urpHelper;
        public DocumentUrpHelper(IUrpHelper urpHelper)
        {
            // Null check.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            // These folder Urps are created once and exposed read-only through private setters.
            Document = urpHelper.CreateUrp(FolderStructureDefinition.DOCUMENT_FOLDER_PATH);
            Docs = urpHelper.CreateUrp(FolderStructureDefinition.DOCS_FOLDER_PATH);
            Templates = urpHelper.CreateUrp(FolderStructureDefinition.TEMPLATES_FOLDER_PATH);
            FDS = urpHelper.CreateUrp(FolderStructureDefinition.FDS_FOLDER_PATH);
        }
    }
}
