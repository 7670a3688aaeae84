/*
 * Gathers the fixed names the browse service uses to resolve files: the Word document and template
 * extensions, folder names copied from FolderStructureDefinition, the %GS global switch token and
 * the first modpack id value.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
  public static class BrowseServiceConstants
    {
        #region File Resolver
        /// <summary>
        /// These private values feed the public extension fields below. Narrative, generated FDS
        /// and FDS paragraph files all share the .docx value, while templates use .dotx.
        /// </summary>
        private const string MSWordDocumentFileExtension = ".docx";
        private const string MSWordTemplateFileExtension = ".dotx";
        #endregion File Resolver

        #region public

        // Sequence Library File Resolver -----
        public const string GLOBAL_SWITCH_NAME_GS = "%GS";
       
        // Document File Resolver
        public static readonly string NarrativeFileNameExtension = MSWordDocumentFileExtension;
        public static readonly string TemplatesFolderName = FolderStructureDefinition.TEMPLATES_FOLDER_NAME;
        public static readonly string FDSFolderName = FolderStructureDefinition.FDS_FOLDER_NAME;
        public static readonly string TemplateDocumentFileExtension = MSWordTemplateFileExtension;
        public static readonly string FDSGeneratedDocumentFileExtension = MSWordDocumentFileExtension;
        public static readonly string FDSParagraphDocumentFileExtension = MSWordDocumentFileExtension;
        #endregion public

        // ModPack:
        public static readonly ulong InitialModpackIdValue = 1;
    }
}
