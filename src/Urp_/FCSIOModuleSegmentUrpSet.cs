/*
 * Represents the files of one segment folder inside an IO module. The constructor fixes the folder
 * path and its root URP. SetSegmentDefinition and SetIODefinition later add a .txt segment
 * definition URP and a .sqlite IO definition URP under that folder. Each Has flag becomes true
 * only when its setter runs, and GetAllFileUrps returns just the files whose flag is set.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    /// <summary>
    /// FCSIOMのセグメントに関するURPセットを提供します。
    /// </summary>
    public class FCSIOModuleSegmentUrpSet : IFCSIOModuleSegmentUrpSet, IUrpSet
    {
        /// <summary>
        /// Kept for the two setters, which create their URPs after construction.
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// IOM定義ファイル名のフォーマットを保持します。
        /// </summary>
        private const string IOM_DEFINITION_FILE_NAME = "{0}.txt";

        /// <summary>
        /// IO定義ファイル名のフォーマットを保持します。
        /// </summary>
        private const string IO_DEFINITION_FILE_NAME = "{0}.sqlite";

        /// <summary>
        /// Full segment folder path, with ioName as its last part; for example, "Segment1" when the
        /// segment is built by FCSIOModuleForFieldDeviceUrpSet.
        /// </summary>
        private string segmentPath;

        /// <summary>
        /// 本クラスのrootとなるURPを取得します。
        /// </summary>
        public Urp Root { get; private set; }

        /// <summary>
        /// Starts false and is set by SetSegmentDefinition; no code here resets it.
        /// </summary>
        public bool HasSegmentDefinition { get; private set; }

        /// <summary>
        /// セグメント定義ファイルに該当するURPを取得します。
        /// </summary>
        public Urp SegmentDefinition { get; private set; }

        public bool HasIODefinition { get; private set; }

        /// <summary>
        /// IO定義ファイルに該当するURPを取得します。
        /// </summary>
        public Urp IODefinition { get; private set; }

        /// <summary>
        /// 本クラスが保持するすべてのファイルのURPを取得します。
        /// </summary>
        /// <returns>URPのリスト。</returns>
        public IList<Urp> GetAllFileUrps()
        {
            // The IO definition comes before the segment definition. A segment with neither setter
            // called yields an empty list.
            IList<Urp> all = new List<Urp>();

            if (this.HasIODefinition)
            {
                all.Add(this.IODefinition);
            }

            if (this.HasSegmentDefinition)
            {
                all.Add(this.SegmentDefinition);
            }
            return all;
        }

        #region public methods

        /// <summary>
        /// セグメント定義ファイルのURPを指定したファイル名で設定します。
        /// </summary>
        /// <param name="name">セグメント定義ファイル名。</param>
        public void SetSegmentDefinition(string name)
        {
            // A name of "A" gives <segment folder>/A.txt. A second call replaces the earlier URP
            // rather than adding another one.
            this.SegmentDefinition = this.urpHelper.CreateUrp(PathExtension.Combine(this.segmentPath, string.Format(CultureInfo.CurrentCulture, IOM_DEFINITION_FILE_NAME, name)));
            this.HasSegmentDefinition = true;
        }

        /// <summary>
        /// IO定義ファイルのURPを指定したIO名で設定します。
        /// </summary>
        /// <param name="name">IO名。</param>
        public void SetIODefinition(string name)
        {
            // Same pattern with the .sqlite format: a name of "B" gives <segment folder>/B.sqlite.
            this.IODefinition = this.urpHelper.CreateUrp(PathExtension.Combine(this.segmentPath, string.Format(CultureInfo.CurrentCulture, IO_DEFINITION_FILE_NAME, name)));
            this.HasIODefinition = true;
        }
        #endregion

        /// <summary>
        /// Init fcsiomname path.
        /// </summary>
        /// <param name="sysPjtId">The sys pjt id.</param>
        /// <param name="stnName">The stn name.</param>
        /// <param name="iomName">Name of the iom.</param>
        /// <param name="iomNodeName">Name of the iom node.</param>
        /// <param name="ioModuleName">Name of the io module.</param>
        /// <param name="ioName">Name of the io.</param>
        /// <param name="urpHelper">The urp helper.</param>
        /// <exception cref="System.ArgumentNullException">
        /// sysPjtId
        /// or
        /// stnName
        /// or
        /// urpHelper
        /// </exception>
        public FCSIOModuleSegmentUrpSet(SystemProjectId sysPjtId,StationName stnName, string iomName, string iomNodeName,string ioModuleName, string ioName,IUrpHelper urpHelper)
        {
            if (sysPjtId == null)
            {
                throw new ArgumentNullException("sysPjtId");
            }

            if (stnName == null)
            {
                throw new ArgumentNullException("stnName");
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;
            // Uses the same prefix as the module path, extended by ioModuleName and then by ioName
            // as the segment's own folder.
            this.segmentPath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME, sysPjtId.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,stnName.Name.ToString(),iomName,iomNodeName,ioModuleName,ioName);
            this.Root = urpHelper.CreateUrp(this.segmentPath);
            // Both files start absent, so a new segment reports no files until a setter is called.
            this.SegmentDefinition = null;
            this.HasSegmentDefinition = false;
            this.IODefinition = null;
            this.HasIODefinition = false;
        }
    }
}
