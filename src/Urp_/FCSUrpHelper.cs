namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Data.SQLite;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel;
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    /// <summary>
    /// FCSに関するURPへのヘルパクラスです。
    /// </summary>
    public class FCSUrpHelper : IFCSUrpHelper
    {
        /// <summary>
        /// プロジェクトId格納用
        /// </summary>
        private SystemProjectId sysPjtId_;

        /// <summary>
        /// Urpヘルパー格納用
        /// </summary>
        private IUrpHelper urpHelper_;

        /// <summary>
        /// プロジェクト集合フォルダ のURPを取得します。
        /// </summary>
        public Urp VPProject { get; private set; }

        /// <summary>
        /// Creates the iom node urp helper.
        /// </summary>
        /// <param name="stnName">The stn name.</param>
        /// <param name="iomCategoryName">Name of the iom category.</param>
        /// <returns>The iom node urp helper.</returns>
        public IFCSIOMNodeUrpHelper CreateIOMNodeUrpHelper(StationName stnName, string iomCategoryName)
        {
            // Neither stnName nor iomCategoryName is used. The new helper receives only the stored
            // URP helper.
            FCSIOMNodeUrpHelper ret = new FCSIOMNodeUrpHelper(this.urpHelper_);
            return ret;
        }

        /// <summary>
        /// Create メッセージセットを作成.
        /// </summary>
        /// <param name="stnName">ステーション名.</param>
        /// <returns>メッセージセット.</returns>
        public IFCSMessageUrpSet CreateFCSMessageUrpHSet(StationName stnName)
        {
            // Each call builds a new set for the stored project and the given station.
            return new FCSMessageUrpSet(this.sysPjtId_, stnName, this.urpHelper_);
        }
        /// <summary>
        /// Fcs用URPのコンストラクタ.
        /// </summary>
        /// <param name="sysPjtId">System project ID.</param>
        /// <param name="urpHelper">URP helper.</param>
        /// <exception cref="ArgumentNullException">sysPjtId null</exception>
        /// <exception cref="ArgumentNullException">urpHelper null</exception>
        public FCSUrpHelper(SystemProjectId sysPjtId, IUrpHelper urpHelper)
        {
            // Both values are stored for the factory methods, which do not check them again.
            if (sysPjtId == null)
            {
                throw new ArgumentNullException("sysPjtId");
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.sysPjtId_ = sysPjtId;
            this.urpHelper_ = urpHelper;
            // Points at the project folder, SYSTEM_VP_FOLDER_PATH / project id.
            this.VPProject = urpHelper.CreateUrp(PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH, sysPjtId.ToString()));
        }

    }
}
