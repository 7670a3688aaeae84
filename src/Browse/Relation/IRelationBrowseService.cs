/*
 * Public query contract for relations between engineering items. It covers modules and messages
 * referring to alarm profiles, application modules linked to class or group class modules, drawing
 * module bindings, and logical groups with their instantiation rows. It also covers defined IO
 * tags, tag counts, referring tags, module revisions, sequence library assignments, and IO signals
 * and safety IO parameter profile updates. Most queries take typed ids and return enumerables or
 * dictionaries keyed by those ids.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IRelationBrowseService
    {
        IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfo>> GetAllModulesReferringAlarmProfile();

        IDictionary<AlarmProfileId, IEnumerable<IAlarmProfileInfoForMessage>> GetAllMessagesReferringAlarmProfile();

        IEnumerable<ApplicationModuleId> GetLinkingModules(ClassModuleId id);

        IEnumerable<ApplicationModuleId> GetLinkingModulesFromShortcut(ClassModuleId id);

        IEnumerable<ApplicationModuleId> GetLinkingChildModulesForGroupModule(ClassModuleId id);

        IEnumerable<GroupApplicationModuleId> GetLinkingGroupModules(GroupClassModuleId groupClassModuleId);

        /// <summary>
        /// Batched lookup: binding info comes back keyed by the application module ids passed in.
        /// </summary>
        IDictionary<ApplicationModuleId, IBindingInfo> GetBindingDrawingModule(IList<ApplicationModuleId> ids);

        /// <summary>
        /// Two overloads: this one adds a drawing module name to project and station; the next
        /// takes project and station alone.
        /// </summary>
        IEnumerable<ApplicationModuleId> GetBoundModule(SystemProjectId sysProjectId, StationName stnName, DrawingModuleName dmName);

        IEnumerable<ApplicationModuleId> GetBoundModule(SystemProjectId sysProjectId, StationName stnName);

        IEnumerable<ApplicationModuleId> GetReferringModulesInRule(LogicalGroupName logicalGroup, IOTagName ioTagName);

        IEnumerable<LogicalGroupName> GetLogicalGroupList();

        /// <summary>
        /// Has a parameterless form and a form taking a logical group name, whose names
        /// GetLogicalGroupList can supply.
        /// </summary>
        IEnumerable<IInstantiationEntry> GetInstantiationList();

        IEnumerable<IInstantiationEntry> GetInstantiationList(LogicalGroupName logicalGroup);

        /// <summary>
        /// Overloaded by id type, so application and class modules each have their own lookup of
        /// defined IO tags.
        /// </summary>
        IEnumerable<IOTagName> GetDefinedIOTagList(ApplicationModuleId id);

        IEnumerable<IOTagName> GetDefinedIOTagList(ClassModuleId id);

        /// <summary>
        /// Obsolete with error set to true, so any call fails to compile; GetTotalTagsInModules
        /// takes a list of ids and returns counts keyed by id.
        /// </summary>
        [Obsolete("You should use GetTotalTagsInModules method instead of thsi method", true)]
        long GetTotalTagsInModule(ApplicationModuleId id);

        IDictionary<ApplicationModuleId, long> GetTotalTagsInModules(IList<ApplicationModuleId> ids);

        /// <summary>
        /// Returns only tag names; GetReferringTagInfoList takes the same project, station and tag
        /// type and returns full IReferenceTagInfo records.
        /// </summary>
        List<string> GetReferringTagNames(SystemProjectId projectId, StationName fcsId, ReferenceTagTypeDefinitions tagType);

        IList<IReferenceTagInfo> GetReferringTagInfoList(SystemProjectId systemProjectId, StationName stationName,
                                                              ReferenceTagTypeDefinitions tagType);

        ModuleRevisionInfoContainer GetModuleRevisionInfo(ModuleRevisionInfoGetArgs regisionInfoGetArgs);
        
        /// <summary>
        /// Takes name and type pairs and returns assignments grouped under each pair, the shape
        /// CreateSequenceLibraryAssignments produces.
        /// </summary>
        IDictionary<SequenceLibraryNameTypePair, IEnumerable<ISequenceLibraryAssignment>> GetSequenceLibraryAssignments(
            IEnumerable<SequenceLibraryNameTypePair> sequenceLibraries);

        /// <summary>
        /// Takes a map from profile id to a modified token and returns update entries, each
        /// carrying its own LastModifiedToken.
        /// </summary>
        IEnumerable<IIOParameterProfileUpdateInfo> GetSafetyIOParameterProfileUpdateInfo(IDictionary<IOParameterProfileId, IOParameterProfileModifiedToken> profileId2Token);

        /// <summary>
        /// The process and comm variants share one shape: IO list Urps go in, and IO signal ids
        /// grouped by Urp come out.
        /// </summary>
        IDictionary<Urp, IEnumerable<IOSignalId>> GetProcessIOSignalsRequiringModuleRuleExecution(
            IEnumerable<Urp> ioLists);

        IDictionary<Urp, IEnumerable<IOSignalId>> GetCommIOSignalsRequiringModuleRuleExecution(
            IEnumerable<Urp> ioLists);

        /// <summary>
        /// Takes the RS project and SCS as plain strings, unlike the typed ids the other members
        /// use.
        /// </summary>
        bool ExistObsoleteSafetyIOParameterProfile(string rsProject, string scs);
    }
}
