/*
 * Builds the Urps of the PROFINET files under one I/O module of a system project and records which
 * of them already exist on the server. The project type picks the folder branch: RS uses the RS
 * source tree and the SCS PROFINET folder names, and any other type uses the VP source tree and
 * the FCS names. Existence is checked once, in the constructor, against the given server paths, so
 * the Has flags never change afterwards. GetAllFileUrps lists all six files whether they exist or
 * not.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class ProfinetUrpSet : IProfinetUrpSet
    {
        public Urp Root { get; private set; }
        /// <summary>
        /// Returns the six file Urps in a fixed order, without Root. Callers that want only
        /// existing files must check the matching Has flags.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            return new List<Urp>() {
                    Project,
                    Configuration,
                    IOControllerAddressTableInfo,
                    ConfigurationResult,
                    PrintingConfiguration,
                    PrintingConfigurationUnderProfinetPjt,
                };
        }

        public Urp Project { get; private set; }
        public Urp Configuration { get; private set; }
        public Urp IOControllerAddressTableInfo { get; private set; }
        public Urp ConfigurationResult { get; private set; }
        public Urp PrintingConfiguration { get; private set; }
        public Urp PrintingConfigurationUnderProfinetPjt { get; private set; }

        /// <summary>
        /// Each Has flag is true only when the server path list held the matching relative path at
        /// construction.
        /// </summary>
        public bool HasProject { get; private set; }
        public bool HasConfiguration { get; private set; }
        public bool HasIOControllerAddressTableInfo { get; private set; }
        public bool HasConfigurationResult { get; private set; }
        public bool HasPrintingConfiguration { get; private set; }
        public bool HasPrintingConfigurationUnderProfinetPjt { get; private set; }

        public ProfinetUrpSet(SystemProjectId systemProjectId, StationName stationName, IOModuleName ioModuleName, IEnumerable<Rpr> existingFilePathInServer , IUrpHelper urpHelper, SystemProjectType projectType)
        {
            ArgumentChecker.CheckNull(systemProjectId, nameof(systemProjectId));
            ArgumentChecker.CheckNull(stationName, nameof(stationName));
            ArgumentChecker.CheckNull(ioModuleName, nameof(ioModuleName));
            ArgumentChecker.CheckNull(existingFilePathInServer, nameof(existingFilePathInServer));
            ArgumentChecker.CheckNull(urpHelper, nameof(urpHelper));
            // The branch below sets these three values, which differ only by project type.
            string ioModuleRelativePath,profinetPjtFolderName, profinetDataFolderName;
            if (projectType == SystemProjectType.RS)
            {
                // The path runs system folder, RS folder, project id, RS source folder, station
                // name, then the IOM, node and module parts of the module name, ending at the
                // PROFINET root folder.
                ioModuleRelativePath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME, systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name.ToString(), ioModuleName.IOM, ioModuleName.IOMNode, ioModuleName.IOModule, FolderStructureDefinition.SCS_IOM_PROFINET_ROOT_FOLDER_NAME);
                profinetPjtFolderName = FolderStructureDefinition.SCS_IOM_PROFINET_PROJECT_FOLDER_NAME;
                profinetDataFolderName = FolderStructureDefinition.SCS_IOM_PROFINET_DATA_FOLDER_NAME;
            }
            else
            {
                // Every project type other than RS takes this VP path with the FCS folder names.
                ioModuleRelativePath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME, systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME, stationName.Name.ToString(), ioModuleName.IOM, ioModuleName.IOMNode, ioModuleName.IOModule, FolderStructureDefinition.FCS_IOM_PROFINET_ROOT_FOLDER_NAME);
                profinetPjtFolderName = FolderStructureDefinition.FCS_IOM_PROFINET_PROJECT_FOLDER_NAME;
                profinetDataFolderName = FolderStructureDefinition.FCS_IOM_PROFINET_DATA_FOLDER_NAME;
            }

            Root = urpHelper.CreateUrp(ioModuleRelativePath);
            // Project, Configuration, IOControllerAddressTableInfo and PrintingConfiguration sit
            // directly in the module's PROFINET root.
            Project = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, "ProfinetPjt.spj"));
            Configuration = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, "Config.nxd"));
            IOControllerAddressTableInfo = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, "Config.xml"));
            // Only these two sit deeper: the result file under the project and data folders, and
            // the second print configuration under the project folder.
            ConfigurationResult = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, profinetPjtFolderName, profinetDataFolderName, "SYCON_net.xml"));
            PrintingConfiguration = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, "config_prn.xml"));
            PrintingConfigurationUnderProfinetPjt = urpHelper.CreateUrp(PathExtension.Combine(ioModuleRelativePath, profinetPjtFolderName, "config_prn.xml"));

            // Enumerable.Contains uses Rpr's default equality comparer, so a match needs an Rpr
            // equal to one built from the same relative path. The sequence is walked once per
            // check, six times in all.
            HasProject = existingFilePathInServer.Contains(new Rpr(Project.RelativePath));
            HasConfiguration = existingFilePathInServer.Contains(new Rpr(Configuration.RelativePath));
            HasIOControllerAddressTableInfo = existingFilePathInServer.Contains(new Rpr(IOControllerAddressTableInfo.RelativePath));
            HasConfigurationResult = existingFilePathInServer.Contains(new Rpr(ConfigurationResult.RelativePath));
            HasPrintingConfiguration = existingFilePathInServer.Contains(new Rpr(PrintingConfiguration.RelativePath));
            HasPrintingConfigurationUnderProfinetPjt = existingFilePathInServer.Contains(new Rpr(PrintingConfigurationUnderProfinetPjt.RelativePath));
        }
    }
}
