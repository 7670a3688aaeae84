using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    /// <summary>
    /// iOListUrpHelper making configure for urp
    /// </summary>
    public class IOListUrpHelper : IIOListUrpHelper
    {
        /// <summary>
        /// Kept so per-list sets created later go through the same helper that built IOList.
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// Gets the IO list folder urp
        /// </summary>
        /// <value>urp of IO list folder</value>
        public Urp IOList { get; private set; }

        /// <summary>
        /// Creates a new set on every call, with nothing cached, so two calls with the same id give
        /// separate objects that point to the same paths.
        /// </summary>
        public IIOListUrpSet CreateIOListUrpSet(IOListId ioListId)
        {
            return new IOListUrpSet(ioListId, this.urpHelper);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOListUrpHelper"/> class.
        /// </summary>
        /// <param name="urpHelper">The urp helper.</param>
        public IOListUrpHelper(IUrpHelper urpHelper)
        {
            // Rejects null early. Without this check, the CreateUrp call below would fail with a
            // less clear exception.
            if (urpHelper == null)
            {
                throw new System.ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;
            // Built once here. Despite the name, it points to the IO folder under IOList, not to
            // the IOList folder itself.
            this.IOList =
                urpHelper.CreateUrp(FolderStructureDefinition.IOLIST_IO_FOLDER_PATH);
        }
    }
}
