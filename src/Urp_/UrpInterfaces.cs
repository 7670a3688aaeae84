/*
 * Contracts that produce Urp values, grouped into helpers and sets. A helper exposes a root Urp
 * and factory methods that take names or ids and return a set or a nested helper. IUrpHelper is
 * the top of that tree and hands out the other helpers. Every set derives from IUrpSet, so it
 * offers a Root and lists its file Urps through GetAllFileUrps, and several sets pair a Has flag
 * with a Urp of the same name. Several contracts share one shape, such as the FCS and SCS I/O sets
 * and the group application and class module sets.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    /// <summary>
    /// Goes from an I/O node to its sets and module helpers by name, with Node as the starting Urp.
    /// </summary>
    public interface IFCSIOMNodeUrpHelper
    {
        Urp Node { get; }
        IFCSIOMNodeUrpSet CreateIOMNodeUrpSet(string iomNodeName);
        IFCSIOModuleUrpHelper CreateIOModuleUrpHelper(string ioModuleName);
    }

    /// <summary>
    /// HasProperty pairs with Property; the system structure factory for this set takes a
    /// hasNodePropertyFile argument for the same node.
    /// </summary>
    public interface IFCSIOMNodeUrpSet : IUrpSet
    {
        bool HasProperty { get; }
        Urp Property { get; }
    }

    public interface IFCSIOModuleForFieldDeviceUrpSet : IUrpSet
    {
        bool HasIOMProperty { get; }
        Urp IOMProperty { get; }
        /// <summary>
        /// Keyed by IOModuleForFieldDeviceFolderType, whose values are None as 0 and Segment1 to
        /// Segment4 as 1 to 4.
        /// </summary>
        IDictionary<Enums.IOModuleForFieldDeviceFolderType, IFCSIOModuleSegmentUrpSet> Segments { get; }
    }

    public interface IFCSIOModuleSegmentUrpSet : IUrpSet
    {
        bool HasSegmentDefinition { get; }
        Urp SegmentDefinition { get; }
        bool HasIODefinition { get; }
        Urp IODefinition { get; }
    }

    /// <summary>
    /// Gives the module's own Urp and builds the set of definition Urps for a named module.
    /// </summary>
    public interface IFCSIOModuleUrpHelper
    {
        Urp IOModule { get; }
        IFCSIOModuleUrpSet CreateIOModuleUrpSet(string ioModuleName);
    }

    public interface IFCSIOModuleUrpSet : IUrpSet
    {
        bool HasIOMDefinition { get; }
        Urp IOMDefinition { get; }
        bool HasIODefinition { get; }
        Urp IODefinition { get; }
    }

    /// <summary>
    /// Four message Urps per station, built by IFCSUrpHelper.CreateFCSMessageUrpHSet; none of them
    /// has a Has flag.
    /// </summary>
    public interface IFCSMessageUrpSet : IUrpSet
    {
        Urp Printout { get; }
        Urp Annunciator { get; }
        Urp OperatorGuide { get; }
        Urp SignalEvent { get; }
    }

    public interface IFCSUrpHelper
    {
        Urp VPProject { get; }
        /// <summary>
        /// Takes the station and an I/O category name to start the chain from node helper to module
        /// helper.
        /// </summary>
        IFCSIOMNodeUrpHelper CreateIOMNodeUrpHelper(StationName stnName, string iomCategoryName);
        IFCSMessageUrpSet CreateFCSMessageUrpHSet(StationName stnName);
    }

    /// <summary>
    /// Besides its fixed Urps, holds a paragraph dictionary keyed by string, with a folder Urp for
    /// it.
    /// </summary>
    public interface IFDSUrpSet : IUrpSet
    {
        Urp Property { get; }
        Urp Layout { get; }
        Urp GeneratedDocument { get; }
        IDictionary<string, Urp> Paragraphs { get; }
        Urp ParagraphsFolder { get; }

        /// <summary>
        /// Members that change the set: the generated document name can be set, and paragraphs can
        /// be added by string.
        /// </summary>
        void SetGeneratedDocumentName(string filename);
        void AddParagraph(string paragraph);
    }

    public interface IGeneralUrpHelper
    {
        /// <summary>
        /// Builds a Urp for one common VP file kind, chosen only by the enum value.
        /// </summary>
        Urp CreateCommonUrp(Enums.VPFolderFileType vpFolderFileType);
    }

    /// <summary>
    /// Same member shape as IGroupClassModuleUrpSet: fixed Urps plus dictionaries and folders for
    /// added narratives and attachments.
    /// </summary>
    public interface IGroupApplicationModuleUrpSet : IUrpSet
    {
        Urp GroupModuleMeta { get; }
        Urp Allocation { get; }
        Urp Narrative { get; }
        Urp Attachment { get; }
        IDictionary<string, Urp> Narratives { get; }
        IDictionary<string, Urp> Attachments { get; }
        Urp NarrativeFolder { get; }
        Urp AttachmentFolder { get; }

        /// <summary>
        /// The parameter names show that narratives are added without a file extension and
        /// attachments with one.
        /// </summary>
        void AddNarrative(string filenameWithoutExtention);
        void AddAttachment(string filenameWithExtention);
    }

    public interface IGroupClassModuleUrpSet : IUrpSet
    {
        Urp GroupModuleMeta { get; }
        Urp Allocation { get; }
        Urp Narrative { get; }
        Urp Attachment { get; }
        IDictionary<string, Urp> Narratives { get; }
        IDictionary<string, Urp> Attachments { get; }
        Urp NarrativeFolder { get; }
        Urp AttachmentFolder { get; }

        void AddNarrative(string filenameWithoutExtention);
        void AddAttachment(string filenameWithExtention);
    }

    /// <summary>
    /// One root list Urp, and one set per IOListId holding the metadata, the list and the column
    /// mapping.
    /// </summary>
    public interface IIOListUrpHelper
    {
        Urp IOList { get; }
        IIOListUrpSet CreateIOListUrpSet(IOListId ioListId);
    }

    public interface IIOListUrpSet : IUrpSet
    {
        Urp IOListMeta { get; }
        Urp IOList { get; }
        Urp ColumnMappingConfiguration { get; }
    }

    public interface IModpackUrpHelper
    {
        /// <summary>
        /// Settings and the modpacks root are separate Urps, and each modpack gets its own set from
        /// its ModpackId.
        /// </summary>
        Urp ModpackSettings { get; }
        Urp Modpacks { get; }
        IModpackUrpSet CreateModpackUrpSet(ModpackId modpackId);
    }

    public interface IModpackUrpSet : IUrpSet
    {
        Urp ModpackMeta { get; }
        IDictionary<string, Urp> Attachments { get; }
        Urp AttachmentFolder { get; }

        void AddAttachment(string filenameWithExtention);
    }

    /// <summary>
    /// Six Urps, each paired with a Has flag of the same name, including a second printing
    /// configuration under the Profinet project.
    /// </summary>
    public interface IProfinetUrpSet : IUrpSet
    {
        Urp Project { get; }
        Urp Configuration { get; }
        Urp IOControllerAddressTableInfo { get; }
        Urp ConfigurationResult { get; }
        Urp PrintingConfiguration { get; }
        Urp PrintingConfigurationUnderProfinetPjt { get; }

        bool HasProject { get; }
        bool HasConfiguration { get; }
        bool HasIOControllerAddressTableInfo { get; }
        bool HasConfigurationResult { get; }
        bool HasPrintingConfiguration { get; }
        bool HasPrintingConfigurationUnderProfinetPjt { get; }
    }

    /// <summary>
    /// Adds a Root Urp to the two creation methods of IUrpCreator.
    /// </summary>
    public interface IRSUrpHelper : IUrpCreator
    {
        Urp Root { get; }
    }

    public interface ISCSIDefineUrpSet : IUrpSet
    {
        Urp Configuration { get; }
        Urp FBInstanceSetting { get; }
    }

    public interface ISCSIOMNodeUrpSet : IUrpSet
    {
        bool HasProperty { get; }
        Urp Property { get; }
    }

    public interface ISCSIOModuleSegmentUrpSet : IUrpSet
    {
        bool HasSegmentDefinition { get; }
        Urp SegmentDefinition { get; }
        bool HasIODefinition { get; }
        Urp IODefinition { get; }
    }

    public interface ISCSIOModuleUrpSet : IUrpSet
    {
        bool HasIOMDefinition { get; }
        Urp IOMDefinition { get; }
        bool HasIODefinition { get; }
        Urp IODefinition { get; }
    }

    public interface ISafetyCommDataListUrpHelper
    {
        Urp SafetyCommDataList { get; }
        ISafetyCommDataListUrpSet CreateSafetyCommDataListUrpSet(SafetyCommDataListId safetyCommDataListId);
    }

    public interface ISafetyCommDataListUrpSet : IUrpSet
    {
        Urp SafetyCommDataMeta { get; }
        Urp SafetyCommDataList { get; }
        Urp ColumnMappingConfiguration { get; }
    }

    public interface ISafetyIOListUrpHelper
    {
        Urp SafetyIOList { get; }
        ISafetyIOListUrpSet CreateSafetyIOListUrpSet(SafetyIOListId ioListId);
    }

    public interface ISafetyIOListUrpSet : IUrpSet
    {
        Urp SafetyIOListMeta { get; }
        Urp SafetyIOList { get; }
        Urp ColumnMappingConfiguration { get; }
    }

    public interface ISequenceLibraryUrpSet : IUrpSet
    {
        Urp SequenceLibraryMeta { get; }
        Urp SequenceLibrary { get; }
    }

    /// <summary>
    /// Holds the list helpers and creates sets for each level of a station's system structure.
    /// Every factory starts from a system project id and a station name.
    /// </summary>
    public interface ISystemStructureUrpHelper
    {
        ICIListUrpHelper SystemCIList { get; }
        ICIListUrpHelper FieldCIList { get; }
        IIOListUrpHelper IOList { get; }
        ICommDataListUrpHelper CommDataList { get; }
        ISafetyIOListUrpHelper SafetyIOList { get; }
        ISafetyCommDataListUrpHelper SafetyCommDataList { get; }

        IFCSIOMNodeUrpSet CreateFCSIOMNodeUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, bool hasNodePropertyFile);
        /// <summary>
        /// The definition file names come as one IOModuleDefinitionFile object.
        /// </summary>
        IFCSIOModuleUrpSet CreateFCSIOModuleUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, string moduleName, Browse.System.Cache.IOModuleDefinitionFile fileNames);
        IFCSIOModuleForFieldDeviceUrpSet CreateFCSIOModuleForFieldDeviceUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, string moduleName, string ioName);
        /// <summary>
        /// Overload that takes a cached field device info object in place of the moduleName and
        /// ioName strings.
        /// </summary>
        IFCSIOModuleForFieldDeviceUrpSet CreateFCSIOModuleForFieldDeviceUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, Browse.System.Cache.IFCSIOModuleForFieldDeviceInfoCache info);
        Urp CreateDrawingModuleUrp(SystemProjectId systemProjectId, StationName stationName, int drawingNumber);
        ISCSIOMNodeUrpSet CreateSCSIOMNodeUrpSet(SystemProjectId sysPjtId, StationName stnName, string iomName, string nodeName, bool hasNodePropertyFile);
        ISCSIOModuleUrpSet CreateSCSIOModuleUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string nodeName, string moduleName, Browse.System.Cache.IOModuleDefinitionFile fileNames);
        IProfinetUrpSet CreateProfinetUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string nodeName, string moduleName, Browse.System.Enums.SystemProjectType projectType);
        /// <summary>
        /// Overload that also takes the file paths that already exist on the server.
        /// </summary>
        IProfinetUrpSet CreateProfinetUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string nodeName, string moduleName, IEnumerable<Rpr> existingFilePathInServer, Browse.System.Enums.SystemProjectType projectType);
        ISCSIDefineUrpSet CreateSCSIDefineUrpSet(SystemProjectId systemProjectId, StationName stationName);
        ISequenceLibraryUrpSet CreateSequenceLibraryUrpSet(SystemProjectId systemProjectId, StationName stationName, Browse.System.SequenceLibraryNameTypePair seqLibNameTypePair);
    }

    public interface ITemplateUrpSet : IUrpSet
    {
        Urp TemplateDocument { get; }

        void SetTemplateDocumentName(string filename);
    }

    /// <summary>
    /// Each location comes in several forms: relative path, full path, Uri and working copy path.
    /// There are also variants fixed to a change set or to a label.
    /// </summary>
    public interface IUrp
    {
        string RelativePath { get; }
        string FullPath { get; }
        Uri Uri { get; }
        string WorkingCopyPath { get; }

        string GetReferenceFullPath(ChangeSetId changeSetId);
        string GetLabelRelativePath(LabelId labelId);
        string GetLabelFullPath(LabelId labelId);
        string GetReferenceWorkingCopyPath(ChangeSetId changeSetId);
    }

    /// <summary>
    /// A Urp can be made either from a relative path or from an absolute path.
    /// </summary>
    public interface IUrpCreator
    {
        Urp CreateUrp(string relativePath);
        Urp CreateUrpFromAbsolutePath(string absolutePath);
    }

    /// <summary>
    /// Top helper with the root, template and version management Urps and one sub-helper per area.
    /// It is also an IUrpCreator.
    /// </summary>
    public interface IUrpHelper : IUrpCreator
    {
        Urp Root { get; }
        Urp Template { get; }
        Urp VersionManagement { get; }
        IGeneralUrpHelper GeneralUrpHelper { get; }
        IDocumentUrpHelper Document { get; }
        IModpackUrpHelper Modpack { get; }
        IAlarmProfileUrpHelper AlarmProfile { get; }
        IClassModuleUrpHelper ClassModule { get; }
        IApplicationModuleUrpHelper ApplicationModule { get; }
        ISystemStructureUrpHelper SystemStructure { get; }
    }

    /// <summary>
    /// Common base of every set: a Root, plus all the set's file Urps returned as an IList.
    /// </summary>
    public interface IUrpSet
    {
        Urp Root { get; }
        IList<Urp> GetAllFileUrps();
    }

    /// <summary>
    /// Starts from the VP Urp and builds an FCS helper for one system project id.
    /// </summary>
    public interface IVPProjectUrpHelper
    {
        Urp VP { get; }
        IFCSUrpHelper CreateFCSUrpHelper(SystemProjectId sysPjtId);
    }

    public interface IVPUrpHelper : IUrpCreator
    {
        Urp Root { get; }
    }
}
