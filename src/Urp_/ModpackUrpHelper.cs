namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    /// <summary>
    /// Modpack Urp Helper to help general work regarding the MOCModpack download detect related work
    /// </summary>
    public class ModpackUrpHelper : IModpackUrpHelper
    {
        /// <summary>
        /// The urp helper
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// Gets The modpack settings urp.
        /// </summary>
        /// <value>
        ///  modpack settings urp.
        /// </value>
        public Urp ModpackSettings
        {
            // ModPackSettings.xml is in the MOC folder, one level above Modpacks, so it is shared
            // by all modpacks and not per pack.
            get;
            private set;
        }

        /// <summary>
        /// Gets The modpacks root urp.
        /// </summary>
        /// <value>
        /// modpacks root urp.
        /// </value>
        public Urp Modpacks
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates the modpack urp set.
        /// </summary>
        /// <param name="modpackId">The modpack identifier.</param>
        /// <returns>modpack Urp Set based on argument</returns>
        public IModpackUrpSet CreateModpackUrpSet(ModpackId modpackId)
        {
            // A new set is built on every call, with an empty Attachments dictionary. Attachments
            // added to one set are not seen by another set made for the same id.
            return new ModpackUrpSet(modpackId, this.urpHelper);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModpackUrpHelper" /> class.
        /// </summary>
        /// <param name="urpHelper">The urp helper.</param>
        /// <exception cref="System.ArgumentNullException">urpHelper</exception>
        public ModpackUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new System.ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;
            this.ModpackSettings =
                urpHelper.CreateUrp(IO.PathExtension.Combine(FolderStructureDefinition.MOC_FOLDER_PATH, "ModPackSettings.xml"));
            this.Modpacks =
                urpHelper.CreateUrp(FolderStructureDefinition.MODPACKS_FOLDER_PATH);
        }
    }
}
