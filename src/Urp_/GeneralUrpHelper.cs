using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    /// <summary>
    /// Class to help urp manipulation of data and also can share with other services other than VP Compare
    /// </summary>
    public class GeneralUrpHelper : IGeneralUrpHelper
    {
        /// <summary>
        /// Owns the conversion from relative path to Urp. This class only chooses which path to
        /// convert.
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralUrpHelper"/> class.
        /// </summary>
        /// <param name="urpHelper">The urp helper.</param>
        internal GeneralUrpHelper(IUrpHelper urpHelper)
        {
            this.urpHelper = urpHelper;
        }

        /// <summary>
        /// Create urp for CreateCommonUrp
        /// </summary>
        /// <param name="vpFolderFileType">VP common file type</param>
        /// <returns>return Urp of vp commmon </returns>
        public Urp CreateCommonUrp(VPFolderFileType vpFolderFileType)
        {
            // The file name comes from the enum value, so the result always points directly into
            // Data\Design\Common\System\VP with no deeper subfolder.
            return this.urpHelper.CreateUrp(IO.PathExtension.Combine(
                FolderStructureDefinition.COMMON_SYSTEM_VP_FOLDER_PATH,
                vpFolderFileType.ToFileName()));
        }
    }
}
