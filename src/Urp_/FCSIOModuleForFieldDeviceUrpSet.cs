/*
 * Builds the URP set for one field-device IO module. The constructor derives the module folder
 * from the project, station, iomName, iomNodeName and ioModuleName, creates a root URP for that
 * folder and, when ioName is given, a URP for a definition file. It also creates one
 * FCSIOModuleSegmentUrpSet for each of Segment1 to Segment4. AddIODefinition and
 * AddSegmentDefinition later attach files to the matching entry in Segments. GetAllFileUrps
 * flattens the module file and every segment's files into one list.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Welbetor.IA.daltaRix.ChronusENG.IO;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;
    /// <summary>
    /// FCSIOMに関するURPセットを提供します。
    /// </summary>
    public class FCSIOModuleForFieldDeviceUrpSet : IFCSIOModuleForFieldDeviceUrpSet, IUrpSet
    {
        /// <summary>
        /// Kept after the null check so that CreateSegment can give the same helper to every
        /// segment it builds.
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// IOM定義ファイル名のフォーマットを保持します。
        /// </summary>
        private const string IOM_PROPERTY_FILE_NAME = "{0}.txt";

        /// <summary>
        /// The module folder is the iomNodeName folder plus ioModuleName. The root URP, the
        /// optional definition file and the segment folders all sit under it.
        /// </summary>
        private string ioModulePath;
        /// <summary>
        /// The project, the station and the three name fields are stored only so CreateSegment can
        /// pass them on. Each segment rebuilds the same module path and appends its own folder
        /// name.
        /// </summary>
        private SystemProjectId sysPjtId_;
        private StationName stnName_;
        /// <summary>
        /// iomCategory格納用
        /// </summary>
        private string iomName_;

        /// <summary>
        /// iomSet格納用
        /// </summary>
        private string iomNodeName_;

        /// <summary>
        /// IOM名格納用
        /// </summary>
        private string ioModuleName_;

        /// <summary>
        /// Keyed like Segments but filled with four further segment instances of its own. Names set
        /// through AddIODefinition and AddSegmentDefinition go to the instances in Segments, not to
        /// these.
        /// </summary>
        private IDictionary<IOModuleForFieldDeviceFolderType, FCSIOModuleSegmentUrpSet> segments;

        /// <summary>
        /// 本クラスのrootとなるURPを取得します。
        /// </summary>
        public Urp Root { get; private set; }

        /// <summary>
        /// True only when the constructor received a non-empty ioName. While it is false,
        /// IOMProperty is null and GetAllFileUrps leaves it out.
        /// </summary>
        public bool HasIOMProperty { get; private set; }

        /// <summary>
        /// IOM定義ファイルに該当するURPを取得します。
        /// </summary>
        public Urp IOMProperty { get; private set; }

        /// <summary>
        /// 本クラスが保持するすべてのファイルのURPを取得します。
        /// </summary>
        /// <returns>URPのリスト。</returns>
        public IList<Urp> GetAllFileUrps()
        {
            // The module definition file comes first, if present. Then, for each segment in the
            // dictionary's enumeration order, come its IO definition and its segment definition,
            // each only if set. Folder root URPs are never included.
            IList<Urp> all = new List<Urp>();
            if (this.HasIOMProperty)
            {
                all.Add(this.IOMProperty);
            }

            foreach (var pair in this.Segments)
            {
                foreach (var entry in pair.Value.GetAllFileUrps())
                {
                    all.Add(entry);
                }
            }

            return all;
        }

        /// <summary>
        /// IO定義ファイルに該当するURPを取得します。
        /// </summary>
        public IDictionary<IOModuleForFieldDeviceFolderType, IFCSIOModuleSegmentUrpSet> Segments { get; private set; }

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
        public FCSIOModuleForFieldDeviceUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string iomNodeName, string ioModuleName, string ioName, IUrpHelper urpHelper)
        {
            // Only these three arguments are checked. The name strings are passed straight into
            // the path without checks.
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

            this.sysPjtId_ = sysPjtId;
            this.stnName_ = stnName;
            this.iomName_ = iomName;
            this.iomNodeName_ = iomNodeName;
            this.ioModuleName_ = ioModuleName;
            // Example: iomName "C" and iomNodeName "N" give <system>/<vp>/<project
            // id>/<source>/<station>/C/N. With ioModuleName "M", the next line appends M.
            string iomPath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME, sysPjtId.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,stnName.Name.ToString(),iomName,iomNodeName);
            this.ioModulePath = PathExtension.Combine(iomPath, ioModuleName);

            this.Root = urpHelper.CreateUrp(this.ioModulePath);

            this.IOMProperty = null;
            this.HasIOMProperty = false;
            // An ioName of "X" yields the file X.txt directly in the module folder. A null or
            // empty ioName skips the file.
            if (!string.IsNullOrEmpty(ioName))
            {
                this.IOMProperty = urpHelper.CreateUrp(PathExtension.Combine(this.ioModulePath, string.Format(CultureInfo.CurrentCulture, IOM_PROPERTY_FILE_NAME, ioName)));
                this.HasIOMProperty = true;
            }

            // Each segment type is added exactly once, because Dictionary.Add throws on a repeated
            // key. All four segments exist from the start, so the Add methods always find these
            // keys.
            this.Segments = new Dictionary<IOModuleForFieldDeviceFolderType, IFCSIOModuleSegmentUrpSet>();
            this.Segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment1, CreateSegment(IOModuleForFieldDeviceFolderType.Segment1));
            this.Segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment2, CreateSegment(IOModuleForFieldDeviceFolderType.Segment2));
            this.Segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment3, CreateSegment(IOModuleForFieldDeviceFolderType.Segment3));
            this.Segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment4, CreateSegment(IOModuleForFieldDeviceFolderType.Segment4));

            this.segments = new Dictionary<IOModuleForFieldDeviceFolderType, FCSIOModuleSegmentUrpSet>();
            this.segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment1, CreateSegment(IOModuleForFieldDeviceFolderType.Segment1));
            this.segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment2, CreateSegment(IOModuleForFieldDeviceFolderType.Segment2));
            this.segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment3, CreateSegment(IOModuleForFieldDeviceFolderType.Segment3));
            this.segments.Add(Enums.IOModuleForFieldDeviceFolderType.Segment4, CreateSegment(IOModuleForFieldDeviceFolderType.Segment4));
        }

        #region public methods

        /// <summary>
        /// IO定義ファイルのURPを指定したIO定義ファイル名で設定します。
        /// </summary>
        /// <param name="type">セグメント種別。</param>
        /// <param name="name">IO定義ファイル名。</param>
        public void AddIODefinition(IOModuleForFieldDeviceFolderType type, string name)
        {
            (this.Segments[type] as FCSIOModuleSegmentUrpSet).SetIODefinition(name);
        }

        /// <summary>
        /// セグメント定義ファイルのURPを指定した名前で設定します。
        /// </summary>
        /// <param name="type">セグメント種別。</param>
        /// <param name="name">セグメント定義ファイル名。</param>
        public void AddSegmentDefinition(IOModuleForFieldDeviceFolderType type, string name)
        {
            (this.Segments[type] as FCSIOModuleSegmentUrpSet).SetSegmentDefinition(name);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Creates the segment.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The segment URP set.</returns>
        private FCSIOModuleSegmentUrpSet CreateSegment(IOModuleForFieldDeviceFolderType type)
        {
            // The enum name becomes the segment's last folder, so Segment2 maps to <module
            // folder>/Segment2.
            return new FCSIOModuleSegmentUrpSet(this.sysPjtId_,this.stnName_,this.iomName_,this.iomNodeName_,this.ioModuleName_,type.ToString(),this.urpHelper);
        }

        #endregion
    }
}
