/*
 * Declares helpers and sets that give out Urp values for the parts of a project. A helper exposes
 * root Urps and creates a set from the id of one item. The set, an IUrpSet, then exposes the Urps
 * of that item's files and folders. The module sets can also grow their narrative and attachment
 * entries.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public interface IAlarmProfileUrpHelper
    {
        Urp AlarmProfile { get; }
    }

    /// <summary>
    /// Has the same root members as IClassModuleUrpHelper, with Application in place of Class, but
    /// it has no creator for a shortcut set.
    /// </summary>
    public interface IApplicationModuleUrpHelper
    {
        Urp Application { get; }
        Urp Nodes { get; }
        Urp Modules { get; }
        Urp GroupModules { get; }

        /// <summary>
        /// Each Create method takes the id type of one kind of item and returns the set for that
        /// item alone.
        /// </summary>
        IApplicationModuleUrpSet CreateApplicationModuleUrpSet(ApplicationModuleId applicationModuleId);
        IApplicationNodeUrpSet CreateApplicationNodeUrpSet(NodeId nodeId);
        IGroupApplicationModuleUrpSet CreateGroupApplicationModuleUrpSet(GroupApplicationModuleId groupModuleId);
    }

    /// <summary>
    /// Has the members of IClassModuleUrpSet plus the application module meta file.
    /// </summary>
    public interface IApplicationModuleUrpSet : IUrpSet
    {
        /// <summary>
        /// Declares the members of IClassModuleUrpSet again instead of inheriting that interface,
        /// so an IApplicationModuleUrpSet cannot be passed where an IClassModuleUrpSet is expected.
        /// </summary>
        Urp ClassModuleMeta { get; }
        Urp ApplicationModuleMeta { get; }
        Urp LogicTyp { get; }
        Urp AlarmHistory { get; }
        Urp AlarmAttribute { get; }
        Urp ModuleRule { get; }
        Urp ControlLogicDB { get; }
        Urp TuningParameter { get; }
        Urp Narrative { get; }
        Urp Attachment { get; }
        /// <summary>
        /// Keyed by string; judging by their parameter names, AddNarrative takes a file name
        /// without its extension and AddAttachment takes one with it.
        /// </summary>
        IDictionary<string, Urp> Narratives { get; }
        IDictionary<string, Urp> Attachments { get; }
        Urp NarrativeFolder { get; }
        Urp AttachmentFolder { get; }

        void AddNarrative(string filenameWithoutExtention);
        void AddAttachment(string filenameWithExtention);
    }

    public interface IApplicationNodeUrpSet : IUrpSet
    {
        Urp ApplicationFolderMeta { get; }
    }

    public interface ICIListUrpHelper
    {
        Urp CIListFolder { get; }
        ICIListUrpSet CreateCIListUrpSet(CIListId ciListId);
    }

    public interface ICIListUrpSet : IUrpSet
    {
        Urp CIListMeta { get; }
        Urp CIList { get; }
    }

    public interface IClassModuleUrpHelper
    {
        Urp Class { get; }
        Urp Nodes { get; }
        Urp Modules { get; }
        Urp GroupModules { get; }

        IClassModuleUrpSet CreateClassModuleUrpSet(ClassModuleId classModuleId);
        /// <summary>
        /// Both class module creators return IClassModuleUrpSet, so the type alone does not tell a
        /// caller which members may throw NotSupportedException.
        /// </summary>
        IClassModuleUrpSet CreateClassModuleShortcutUrpSet(ClassModuleId classModuleId);
        IClassNodeUrpSet CreateClassNodeUrpSet(ClassNodeId classNodeId);
        IGroupClassModuleUrpSet CreateGroupClassModuleUrpSet(GroupClassModuleId groupClassModuleId);
    }

    /// <summary>
    /// A shortcut set implements this too and throws NotSupportedException for every member but
    /// Root, ClassModuleMeta and GetAllFileUrps.
    /// </summary>
    public interface IClassModuleUrpSet : IUrpSet
    {
        Urp ClassModuleMeta { get; }
        Urp LogicTyp { get; }
        Urp AlarmHistory { get; }
        Urp AlarmAttribute { get; }
        Urp ModuleRule { get; }
        Urp ControlLogicDB { get; }
        Urp TuningParameter { get; }
        Urp Narrative { get; }
        Urp Attachment { get; }
        IDictionary<string, Urp> Narratives { get; }
        IDictionary<string, Urp> Attachments { get; }
        Urp NarrativeFolder { get; }
        Urp AttachmentFolder { get; }

        void AddNarrative(string filenameWithoutExtention);
        void AddAttachment(string filenameWithExtention);
    }

    public interface IClassNodeUrpSet : IUrpSet
    {
        Urp ClassFolderMeta { get; }
    }

    public interface ICommDataListUrpHelper
    {
        /// <summary>
        /// The helper and its set both have a member named CommDataList, one on the helper and one
        /// on each set.
        /// </summary>
        Urp CommDataList { get; }
        ICommDataListUrpSet CreateCommDataListUrpSet(CommDataListId commDataListId);
    }

    public interface ICommDataListUrpSet : IUrpSet
    {
        Urp CommDataMeta { get; }
        Urp CommDataList { get; }
        Urp ColumnMappingConfiguration { get; }
    }

    public interface IDesignCommonUrpHelper
    {
        /// <summary>
        /// Takes a name and type pair from Browse.Common rather than an id type like the other
        /// creators.
        /// </summary>
        ISequenceLibraryUrpSet CreateSequenceLibraryUrpSet(Browse.Common.SequenceLibraryNameTypePair seqLibNameTypePair);
    }

    public interface IDocumentUrpHelper
    {
        Urp Document { get; }
        Urp Docs { get; }
        Urp Templates { get; }
        Urp FDS { get; }

        /// <summary>
        /// Templates and FDS documents use distinct id types, so a template id cannot be passed
        /// where an FDS id is expected.
        /// </summary>
        ITemplateUrpSet CreateTemplateUrpSet(TemplateDocumentId templateId);
        IFDSUrpSet CreateFDSUrpSet(FDSDocumentId fdsId);
    }
}
