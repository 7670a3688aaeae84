/*
 * Describes one IO module folder and up to two files in it. The constructor builds the module path
 * from the project, station, iomName, iomNodeName and ioModuleName and creates the folder's root
 * URP. From the names in the given IOModuleDefinitionFile, it adds a .txt IOM definition URP and a
 * .sqlite IO definition URP. Everything is fixed at construction and there are no setters.
 * GetAllFileUrps reports only the files that were named.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel;
    using Welbetor.IA.daltaRix.ChronusENG.IO;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;

    /// <summary>
    /// FCSIOMに関するURPセットを提供します。
    /// </summary>
    public class FCSIOModuleUrpSet : IFCSIOModuleUrpSet, IUrpSet
    {
        /// <summary>
        /// IOM定義ファイル名のフォーマットを保持します。
        /// </summary>
        private const string IOM_DEFINITION_FILE_NAME = "{0}.txt";

        /// <summary>
        /// IO定義ファイル名のフォーマットを保持します。
        /// </summary>
        private const string IO_DEFINITION_FILE_NAME = "{0}.sqlite";

        /// <summary>
        /// IOモジュールフォルダのパス。
        /// </summary>
        private string ioModulePath;
        /// <summary>
        /// 本クラスのrootとなるURPを取得します。
        /// </summary>
        public Urp Root { get; private set; }

        /// <summary>
        /// True only when fileNames.IOMDefinitionFile was non-empty at construction.
        /// </summary>
        public bool HasIOMDefinition { get; private set; }

        /// <summary>
        /// IOM定義ファイルに該当するURPを取得します。
        /// </summary>
        public Urp IOMDefinition { get; private set; }

        /// <summary>
        /// True only when fileNames.IODefinitionFile was non-empty at construction.
        /// </summary>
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
            // The IOM definition comes before the IO definition, and with neither named the list
            // is empty. The root folder URP is not included.
            IList<Urp> all = new List<Urp>();

            if (this.HasIOMDefinition)
            {
                all.Add(this.IOMDefinition);
            }

            if (this.HasIODefinition)
            {
                all.Add(this.IODefinition);
            }

            return all;
        }

        /// <summary>
        /// Init FCSIOMname path.
        /// </summary>
        /// <param name="sysPjtId">The sys pjt id.</param>
        /// <param name="stnName">The stn name.</param>
        /// <param name="iomName">Name of the iom.</param>
        /// <param name="iomNodeName">Name of the iom node.</param>
        /// <param name="ioModuleName">Name of the io module.</param>
        /// <param name="fileNames">The file names.</param>
        /// <param name="urpHelper">The urp helper.</param>
        /// <exception cref="System.ArgumentNullException">
        /// sysPjtId
        /// or
        /// stnName
        /// or
        /// fileNames
        /// or
        /// urpHelper
        /// </exception>
        public FCSIOModuleUrpSet(SystemProjectId sysPjtId, StationName stnName,string iomName, string iomNodeName,string ioModuleName, IOModuleDefinitionFile fileNames, IUrpHelper urpHelper)
        {
            if (sysPjtId == null)
            {
                throw new ArgumentNullException("sysPjtId");
            }

            if (stnName == null)
            {
                throw new ArgumentNullException("stnName");
            }

            // fileNames is dereferenced below, so it must be non-null; the name strings inside it
            // may be null or empty.
            if (fileNames == null)
            {
                throw new ArgumentNullException("fileNames");
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // Uses the same path layout as FCSIOModuleForFieldDeviceUrpSet: the node folder, then
            // ioModuleName as the module folder.
            string iomPath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME, sysPjtId.ToString(),FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stnName.Name.ToString(),iomName,iomNodeName);
            this.ioModulePath = PathExtension.Combine(iomPath, ioModuleName);

            this.Root = urpHelper.CreateUrp(this.ioModulePath);

            // Defaults are set first, so a null or empty name simply leaves its file absent.
            this.IOMDefinition = null;
            this.HasIOMDefinition = false;
            this.IODefinition = null;
            this.HasIODefinition = false;

            if (!string.IsNullOrEmpty(fileNames.IOMDefinitionFile))
            {
                // An IOMDefinitionFile of "D" gives <module folder>/D.txt.
                this.IOMDefinition = urpHelper.CreateUrp(PathExtension.Combine(this.ioModulePath, string.Format(CultureInfo.CurrentCulture, IOM_DEFINITION_FILE_NAME, fileNames.IOMDefinitionFile)));
                this.HasIOMDefinition = true;
            }

            if (!string.IsNullOrEmpty(fileNames.IODefinitionFile))
            {
                // An IODefinitionFile of "E" gives <module folder>/E.sqlite. Both files sit
                // directly in the module folder, not in a segment folder.
                this.IODefinition = urpHelper.CreateUrp(PathExtension.Combine(this.ioModulePath, string.Format(CultureInfo.CurrentCulture, IO_DEFINITION_FILE_NAME, fileNames.IODefinitionFile)));
                this.HasIODefinition = true;
            }
        }
    }
}
