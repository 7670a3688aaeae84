using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    /// <summary>
    /// Modpack URP Set containing all urp path of modpack for service to access
    /// </summary>
    public class ModpackUrpSet : IModpackUrpSet, IUrpSet
    {
        /// <summary>
        /// The mod pack meta file name
        /// </summary>
        private static readonly string MODPACK_META_FILE_NAME = "ModpackMeta.xml";

        /// <summary>
        /// The attachment folder name
        /// </summary>
        private static readonly string ATTACHMENT_FOLDER_NAME = "Attachment";

        /// <summary>
        /// The urp helper
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// The modpack path
        /// </summary>
        private string modpackPath;

        /// <summary>
        /// Gets The root Urp of modpack set
        /// </summary>
        /// <value>
        /// The root.
        /// </value>
        public Urp Root
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The modpack meta urp.
        /// </summary>
        /// <value>
        /// modpack meta urp.
        /// </value>
        public Urp ModpackMeta
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The attachments urps.
        /// </summary>
        /// <value>
        /// attachments urps.
        /// </value>
        public IDictionary<string, Urp> Attachments
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The attachment folder urp.
        /// </summary>
        /// <value>
        /// attachment folder urp.
        /// </value>
        public Urp AttachmentFolder
        {
            // Folder that holds all attachments. GetAllFileUrps leaves it out because it is not a
            // file.
            get;
            private set;
        }

        /// <summary>
        /// Gets all file urps.
        /// </summary>
        /// <returns>All file urps regarding this Modpack</returns>
        public IList<Urp> GetAllFileUrps()
        {
            // ModpackMeta always comes first, followed by the attachments in the order the
            // dictionary lists them. That order is not guaranteed to match the order they were
            // added.
            IList<Urp> urpList = new List<Urp>();
            urpList.Add(this.ModpackMeta);

            foreach (var attachment in this.Attachments.Values)
            {
                urpList.Add(attachment);
            }

            return urpList;
        }

        /// <summary>
        /// Adds the attachment.
        /// </summary>
        /// <param name="filenameWithExtention">The filename with extention.</param>
        /// <exception cref="System.ArgumentNullException">filenameWithoutExtention</exception>
        public void AddAttachment(string filenameWithExtention)
        {
            if (filenameWithExtention == null)
            {
                // The message names the parameter "filenameWithoutExtention", not the actual
                // parameter name.
                throw new System.ArgumentNullException("filenameWithoutExtention");
            }

            // Dictionary.Add throws if the same file name is added twice. An empty name gives a
            // path that points at the attachment folder itself.
            this.Attachments.Add(
                filenameWithExtention,
                this.urpHelper.CreateUrp(PathExtension.Combine(this.modpackPath, ATTACHMENT_FOLDER_NAME, filenameWithExtention)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModpackUrpSet" /> class.
        /// </summary>
        /// <param name="modpackId">The modpack identifier.</param>
        /// <param name="urpHelper">The urp helper.</param>
        /// <exception cref="System.ArgumentNullException">
        /// modpackId
        /// or
        /// urpHelper
        /// </exception>
        public ModpackUrpSet(ModpackId modpackId, IUrpHelper urpHelper)
        {
            if (modpackId == null)
            {
                throw new System.ArgumentNullException("modpackId");
            }

            if (urpHelper == null)
            {
                throw new System.ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;
            // The modpack folder is the Modpacks path plus modpackId.ToString(), for example
            // Data\MOC\Modpacks\<id>.
            this.modpackPath = PathExtension.Combine(FolderStructureDefinition.MODPACKS_FOLDER_PATH, modpackId.ToString());
            this.Root = urpHelper.CreateUrp(this.modpackPath);

            this.ModpackMeta = urpHelper.CreateUrp(PathExtension.Combine(this.modpackPath, MODPACK_META_FILE_NAME));

            // Starts empty. Attachments are known only through AddAttachment, and nothing here
            // reads the folder on disk.
            this.Attachments = new Dictionary<string, Urp>();

            this.AttachmentFolder = urpHelper.CreateUrp(PathExtension.Combine(this.modpackPath, ATTACHMENT_FOLDER_NAME));
        }
    }
}
