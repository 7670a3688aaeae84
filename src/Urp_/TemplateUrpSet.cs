/*
 * Holds the paths for one template: a root folder derived from the template id, plus an optional
 * document inside it. The document path stays null until SetTemplateDocumentName is called.
 * GetAllFileUrps reports only that document and never the root folder.
 */
using Welbetor.IA.daltaRix.ChronusENG.IO;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class TemplateUrpSet : ITemplateUrpSet, IUrpSet
    {
        private IUrpHelper urpHelper;
        private string templatePath;

        #region CreateElement
        public Urp Root { get; private set; }

        public Urp TemplateDocument { get; private set; }
        #endregion


        #region InterfaceMethod
        /// <summary>
        /// Appends the name exactly as given under the template folder; calling this again replaces
        /// the previous document path.
        /// </summary>
        public void SetTemplateDocumentName(string filenameWithoutExtention)
        {
            TemplateDocument = urpHelper.CreateUrp(PathExtension.Combine(this.templatePath, filenameWithoutExtention));
        }

        public System.Collections.Generic.IList<Urp> GetAllFileUrps()
        {
            var ret = new System.Collections.Generic.List<Urp>();
            if (TemplateDocument != null)
            {
                ret.Add(TemplateDocument);
            }


            return ret;
        }
        #endregion
        public TemplateUrpSet(TemplateDocumentId templateId, IUrpHelper urpHelper)
        {
            if (templateId == null)
            {
                throw new System.ArgumentNullException("templateId");

            }
            
            if (urpHelper == null)
            {
                throw new System.ArgumentNullException("urpHelper");
            }
            this.urpHelper = urpHelper;
            // Groups templates by the first two characters of the id. For example, id AB1234 goes
            // into subfolder AB, then folder AB1234. An id shorter than two characters makes
            // Substring throw.
            this.templatePath = PathExtension.Combine(FolderStructureDefinition.TEMPLATES_FOLDER_PATH, templateId.ToString().Substring(0, 2), templateId.ToString());

            Root = urpHelper.CreateUrp(this.templatePath);

            TemplateDocument = null;
        }
    }
}
