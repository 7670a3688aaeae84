/*
 * Creates path-set objects for a system project's I/O nodes and modules, drawings, PROFINET
 * modules and sequence libraries. Each one is built around the single IUrpHelper passed to the
 * constructor, so every path resolves from the same source. The constructor also creates the list
 * helpers exposed as properties, and they are reused for the helper's lifetime. Most Create
 * methods pass their arguments straight through. The drawing, PROFINET and sequence library
 * methods validate first, and the field device overload that takes a cache object also copies
 * definition files into the new set.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SystemStructureUrpHelper : ISystemStructureUrpHelper
    {
        /// <summary>
        /// Shared with every set and list helper this class creates; it is assigned only in the
        /// constructor.
        /// </summary>
        private IUrpHelper urpHelper;
        /// <summary>
        /// SystemCIList and FieldCIList are the same helper type and differ only in the CIListType
        /// passed in the constructor.
        /// </summary>
        public ICIListUrpHelper SystemCIList { get; private set; }
        public ICIListUrpHelper FieldCIList { get; private set; }

        public IIOListUrpHelper IOList { get; private set; }

        public ICommDataListUrpHelper CommDataList { get; private set; }

        public ISafetyIOListUrpHelper SafetyIOList { get; private set; }

        public ISafetyCommDataListUrpHelper SafetyCommDataList { get; private set; }
        

        public IFCSIOMNodeUrpSet CreateFCSIOMNodeUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, bool hasNodePropertyFile)
        {
            return new FCSIOMNodeUrpSet(sysPjtId, stnName, iomName, nodeName, hasNodePropertyFile, urpHelper);
        }

        public IFCSIOModuleUrpSet CreateFCSIOModuleUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, string moduleName, IOModuleDefinitionFile fileNames)
        {
            return new FCSIOModuleUrpSet(sysPjtId, stnName, iomName, nodeName, moduleName, fileNames, urpHelper);
        }

        public IFCSIOModuleForFieldDeviceUrpSet CreateFCSIOModuleForFieldDeviceUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, string moduleName, string ioName)
        {
            return new FCSIOModuleForFieldDeviceUrpSet(sysPjtId, stnName, iomName, nodeName, moduleName, ioName, urpHelper);
        }

        /// <summary>
        /// Builds the set from the cache's module name and property file. It then adds a segment
        /// definition and an I/O definition for each entry of IOModuleDefFiles, keyed by that
        /// entry's key.
        /// </summary>
        public IFCSIOModuleForFieldDeviceUrpSet CreateFCSIOModuleForFieldDeviceUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, IFCSIOModuleForFieldDeviceInfoCache info)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }

            var ret = new FCSIOModuleForFieldDeviceUrpSet(sysPjtId, stnName, iomName, nodeName, info.Name, info.IOMPropertyFile, urpHelper);
            foreach (var pair in info.IOModuleDefFiles)
            {
                // An entry may lack either file, so null or empty names are skipped and only real
                // definitions are added.
                if (!string.IsNullOrEmpty(pair.Value.IOMDefinitionFile))
                {
                    ret.AddSegmentDefinition(pair.Key, pair.Value.IOMDefinitionFile);
                }
                if (!string.IsNullOrEmpty(pair.Value.IODefinitionFile))
                {
                    ret.AddIODefinition(pair.Key, pair.Value.IODefinitionFile);
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds the drawing file path under the station's function block folder in the project's
        /// source folder and wraps it as a Urp. A drawing number of zero or less throws
        /// ArgumentException.
        /// </summary>
        public Urp CreateDrawingModuleUrp(SystemProjectId systemProjectId, StationName stationName, int drawingNumber)
        {
            if (systemProjectId == null)
            {
                throw new System.ArgumentNullException("systemProjectId");
            }

            if (stationName == null)
            {
                throw new System.ArgumentNullException("stationName");
            }

            if (drawingNumber <= 0)
            {
                throw new System.ArgumentException("drawingNumber == " + drawingNumber + ". drawingNumber must be more than 1.");
            }

            // The file name pads the number to at least four digits: 7 becomes DR0007.typ, while
            // 12345 stays DR12345.typ.
            var url = PathExtension.Combine(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH
                                          , systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME
                                          , stationName.Name, FolderStructureDefinition.FUNCTION_BLOCK_FOLDER_NAME
                                          , string.Format(DrawingModuleFileFormat, drawingNumber));
            return this.urpHelper.CreateUrp(url);
        }

        /// <summary>
        /// Declared after the method that uses it, but as a static field it is initialised before
        /// any instance method can read it.
        /// </summary>
        private static readonly string DrawingModuleFileFormat = "DR{0:0000}.typ";

        public ISCSIOMNodeUrpSet CreateSCSIOMNodeUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, bool hasNodePropertyFile)
        {
            return new SCSIOMNodeUrpSet(sysPjtId, stnName, iomName, nodeName, hasNodePropertyFile, this.urpHelper);
        }

        public ISCSIOModuleUrpSet CreateSCSIOModuleUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string iomNodeName, string ioModuleName, IOModuleDefinitionFile fileNames)
        {
            return new SCSIOModuleUrpSet(systemProjectId, stationName, iomName, iomNodeName, ioModuleName, fileNames, urpHelper);
        }


        public IProfinetUrpSet CreateProfinetUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string nodeName, string moduleName, SystemProjectType projectType)
        {
            // Delegates with an empty list of existing server files, so the set starts with no
            // known files.
            return CreateProfinetUrpSet(systemProjectId, stationName, iomName, nodeName, moduleName, new List<Rpr>(), projectType);
        }

        /// <summary>
        /// The three names must be non-empty, and the other arguments non-null. These checks run
        /// before the names are bundled into one IOModuleName.
        /// </summary>
        public IProfinetUrpSet CreateProfinetUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string nodeName, string moduleName, IEnumerable<Rpr> existingFilePathInServer, SystemProjectType projectType)
        {
            ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
            ArgumentChecker.CheckNull(stationName, "stationName");
            ArgumentChecker.CheckNullOrEmpty(iomName, "iomName");
            ArgumentChecker.CheckNullOrEmpty(nodeName, "nodeName");
            ArgumentChecker.CheckNullOrEmpty(moduleName, "moduleName");
            ArgumentChecker.CheckNull(existingFilePathInServer, "existingFilePathInServer");

            return new ProfinetUrpSet(systemProjectId, stationName, new IOModuleName(iomName, nodeName, moduleName), existingFilePathInServer, urpHelper, projectType);
        }

        public ISCSIDefineUrpSet CreateSCSIDefineUrpSet(SystemProjectId systemProjectId, StationName stationName)
        {
            return new SCSIDefineUrpSet(systemProjectId, stationName, urpHelper);
        }

        /// <summary>
        /// Resolves the folder from the project, station and library type only, then passes that
        /// folder and the library name separately. Libraries of the same type therefore get the
        /// same folder path.
        /// </summary>
        public ISequenceLibraryUrpSet CreateSequenceLibraryUrpSet(SystemProjectId systemProjectId, StationName stationName, SequenceLibraryNameTypePair seqLibNameTypePair)
        {
            ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
            ArgumentChecker.CheckNull(stationName, "stationName");
            ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

            return new SequenceLibraryUrpSet(this.urpHelper, this.urpHelper.CreateUrp(
                            PathCreator.DesignSystem.Folder.CreateVPSequenceLibraryTypeFolderPath(systemProjectId, stationName, seqLibNameTypePair.Type).RelativePath), seqLibNameTypePair.Name);
        }

        /// <summary>
        /// Each list helper receives the same urpHelper instance, so list paths and set paths come
        /// from one source.
        /// </summary>
        public SystemStructureUrpHelper(IUrpHelper urpHelper)
        {
            this.urpHelper = urpHelper;
            this.IOList = new IOListUrpHelper(urpHelper);
            this.CommDataList = new CommDataListUrpHelper(urpHelper);
            this.SafetyIOList = new SafetyIOListUrpHelper(urpHelper);
            this.SafetyCommDataList = new SafetyCommDataListUrpHelper(urpHelper);
            this.SystemCIList = new CIListUrpHelper(urpHelper, CIListType.System);
            this.FieldCIList = new CIListUrpHelper(urpHelper, CIListType.Field);
        }
    }
}
