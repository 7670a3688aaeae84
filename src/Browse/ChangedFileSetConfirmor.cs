/*
 * Decides whether a change set holds any change worth showing in a display, for class,
 * application, I/O list, system project and binding change sets. Each check reads per-action
 * collections (Add, Replace, Modify, Delete) from the set and returns true as soon as one is
 * non-empty. Deletions are mostly looked up among root or id folders, while additions,
 * replacements and modifications are looked up among meta, attribute or definition files. The
 * system-project checks gather the distinct SystemProjectId values touched by changes into a
 * HashSet, and the project-group checks fall back on those same sets. The only shared state is
 * three static lists of counting delegates, which the application check reads and never changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// All members are static, so callers use the class without creating an instance.
    /// </summary>
    public class ChangedFileSetConfirmor
    {
        public static bool IsChangeInDisplay(IClassChangedFileSet changedFileSetList)
        {
            ArgumentChecker.CheckNull(changedFileSetList, "changedFileSetList");

            // Every ChangeActionType except None is passed, in enum declaration order. If the enum
            // gains a member, the private overload reaches its default branch and throws
            // NotSupportedException unless a case is added there.
            return IsChangeInDisplay(changedFileSetList,
                Enum.GetValues(typeof(ChangeActionType)).Cast<ChangeActionType>().Where(x => x != ChangeActionType.None));
        }

        private static bool IsChangeInDisplay(IClassChangedFileSet changedFileSetList,
                               IEnumerable<ChangeActionType> changeActionTypeList)
        {
            ArgumentChecker.CheckNull(changedFileSetList, "changedFileSetList");
            ArgumentChecker.CheckNull(changeActionTypeList, "changeActionTypeList");

            // The loop returns on the first action type that has a hit. An unsupported value later
            // in the sequence is therefore never reached if an earlier type already matched.
            foreach (ChangeActionType e in changeActionTypeList)
            {
                switch (e)
                {
                    case ChangeActionType.Modify:
                    case ChangeActionType.Add:
                    case ChangeActionType.Replace:
                        // For Modify, Add and Replace, the module, node and group-module meta-file
                        // collections for that action are counted. The || short-circuits, so a
                        // later collection is read only when the earlier ones are empty.
                        if (changedFileSetList.Module.GetChangedMetaFiles(e).Count() > 0 ||
                            changedFileSetList.Node.ClassFolderMetaFiles[e].Count() > 0 ||
                            changedFileSetList.GroupModule.GroupClassModuleMetaFiles[e].Count() > 0)
                        {
                            return true;
                        }
                        break;

                    case ChangeActionType.Delete:
                        // Deletions are detected through folders rather than meta files: module
                        // root folders, node id folders and group-module id folders, for the
                        // Delete action only.
                        if (changedFileSetList.Module.GetChangedRootFolders(e).Count() > 0 ||
                            changedFileSetList.Node.ClassNodeIdFolders[e].Count() > 0 ||
                            changedFileSetList.GroupModule.GroupClassModuleIdFolders[e].Count() > 0)
                        {
                            return true;
                        }
                        break;

                    default:
                        throw new NotSupportedException(string.Format("Not Supported Type = {0}", e));
                }
            }

            // Reached only when every requested action type had empty collections, which includes
            // an empty action sequence.
            return false;

        }

        /// <summary>
        /// Returns one flag per ClassModuleTreeType. Example: a single module meta with
        /// IsGroupModuleChild false, no folder metas and empty group-module collections gives
        /// Modules true and GroupModules false. A group-child module meta or a group-module folder
        /// meta sets GroupModules instead.
        /// </summary>
        public static IDictionary<ClassModuleTreeType, bool> IsChangeInDisplay(
              IClassChangedFileSet classChangedFileSet,
              IEnumerable<ClassModuleMeta> classModuleMetaList,
              IEnumerable<ClassFolderMeta> classFolderMetaList)
        {
            ArgumentChecker.CheckNull(classChangedFileSet, "classChangedFileSet");
            ArgumentChecker.CheckNull(classModuleMetaList, "classModuleMetaList");
            ArgumentChecker.CheckNull(classFolderMetaList, "classFolderMetaList");

            // Every tree type starts at false, so the result has a key for each enum value,
            // including values the code below never sets.
            IDictionary<ClassModuleTreeType, bool> changeInDisplay = Enum.GetValues(typeof(ClassModuleTreeType)).Cast<ClassModuleTreeType>().ToDictionary(x => x, x => false);

            // Module metas outside any group module make the plain Modules tree count as changed.
            if (classModuleMetaList.Any(x => x.IsGroupModuleChild == false))
            {
                changeInDisplay[ClassModuleTreeType.Modules] = true;
            }

            // Folder metas mark GroupModules only when they are a group-module root folder or a
            // group child; other folder metas have no effect on either flag.
            if (classModuleMetaList.Any(x => x.IsGroupModuleChild) ||
                classFolderMetaList.Any(x => x.IsGroupModuleRootFolder || x.IsGroupModuleChild))
            {
                changeInDisplay[ClassModuleTreeType.GroupModules] = true;
            }

            // Group-module changes in the change set also mark GroupModules, even when neither
            // meta list mentions a group module. These are the same four collections the
            // single-argument class overload checks for group modules.
            if (classChangedFileSet.GroupModule.GroupClassModuleMetaFiles[ChangeActionType.Add].Any() ||
                classChangedFileSet.GroupModule.GroupClassModuleMetaFiles[ChangeActionType.Replace].Any() ||
                classChangedFileSet.GroupModule.GroupClassModuleMetaFiles[ChangeActionType.Modify].Any() ||
                classChangedFileSet.GroupModule.GroupClassModuleIdFolders[ChangeActionType.Delete].Any())
            {
                changeInDisplay[ClassModuleTreeType.GroupModules] = true;
            }

            return changeInDisplay;
        }

        /// <summary>
        /// Application variant: each of the three holders is run through its list of counting
        /// delegates. Any stops at the first delegate with a positive count, and the || clauses
        /// stop at the first holder that shows a change.
        /// </summary>
        public static bool IsChangeInDisplay(IApplicationChangedFileSet changedFileSetList)
        {
            if (changedFileSetList == null)
            {
                throw new ArgumentNullException("changedFileSetList");
            }

            if (changedApplicationModuleCountFuncList.Any(x => x.Invoke(changedFileSetList.Module) > 0) ||
                changedApplicationFolderCountFuncList.Any(x => x.Invoke(changedFileSetList.Folder) > 0) ||
                changedGroupApplicationModuleCountFuncList.Any(x => x.Invoke(changedFileSetList.GroupModule) > 0))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each delegate counts one kind of change on an application module holder: deleted root
        /// folders, then added, replaced and modified meta files. The static list is built once for
        /// the type and is only read, so all calls share it.
        /// </summary>
        private static IEnumerable<Func<ApplicationModuleChangedFileInfoHolder, int>> changedApplicationModuleCountFuncList = new List<Func<ApplicationModuleChangedFileInfoHolder, int>>()
        {
            h => h.GetChangedRootFolders(ChangeActionType.Delete).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Add).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Replace).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Modify).Count()
        };

        /// <summary>
        /// Same four counts as the module list, applied to the application folder holder.
        /// </summary>
        private static IEnumerable<Func<ApplicationFolderChangedFileInfoHolder, int>> changedApplicationFolderCountFuncList = new List<Func<ApplicationFolderChangedFileInfoHolder, int>>()
        {
            h => h.GetChangedRootFolders(ChangeActionType.Delete).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Add).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Replace).Count(),
            h => h.GetChangedMetaFiles(ChangeActionType.Modify).Count()
        };

        /// <summary>
        /// For group application modules, deletions are counted through id folders and the other
        /// three actions through meta files, matching the class-side group-module rule.
        /// </summary>
        private static IEnumerable<Func<GroupApplicationModuleChangedFileSet, int>> changedGroupApplicationModuleCountFuncList = new List<Func<GroupApplicationModuleChangedFileSet, int>>()
        {
            h => h.GroupAppModuleIdFolders[ChangeActionType.Delete].Count(),
            h => h.GroupAppModuleMetaFiles[ChangeActionType.Add].Count(),
            h => h.GroupAppModuleMetaFiles[ChangeActionType.Replace].Count(),
            h => h.GroupAppModuleMetaFiles[ChangeActionType.Modify].Count()
        };

        /// <summary>
        /// The IOListType selects which pair of root-folder and meta-file dictionaries to test. Any
        /// value other than the four handled kinds throws NotSupportedException.
        /// </summary>
        public static bool IsChangeIOListInDisplay(IOListType ioListType, IOListChangedFileSet iolist)
        {
            if (iolist == null)
            {
                throw new ArgumentNullException("iolist");
            }

            bool result = false;
            switch (ioListType)
            {
                case IOListType.IOList:
                    result = IsChangeIOListInDisplay(iolist.IOListRootFolders, iolist.IOListMetaFiles);
                    break;

                case IOListType.CommunicationDataList:
                    result = IsChangeIOListInDisplay(iolist.CommDataListRootFolders, iolist.CommDataListMetaFiles);
                    break;

                case IOListType.SafetyIOList:
                    result = IsChangeIOListInDisplay(iolist.SafetyIOListRootFolders, iolist.SafetyIOListMetaFiles);
                    break;

                case IOListType.SafetyCommDataList:
                    result = IsChangeIOListInDisplay(iolist.SafetyCommDataListRootFolders, iolist.SafetyCommDataListMetaFiles);
                    break;

                default:
                    throw new NotSupportedException("Unknown IOListType");
            }

            return result;
        }

        /// <summary>
        /// Shared rule for every I/O list kind: deleted root folders, or added, replaced or
        /// modified meta files, count as a visible change. The checks run in that order and stop at
        /// the first hit.
        /// </summary>
        private static bool IsChangeIOListInDisplay<T>(ChangedFileDictionary<T> rootFolders, ChangedFileDictionary<T> metaFiles)
            where T : class
        {
            if (rootFolders.Get(ChangeActionType.Delete).Count() > 0)
            {
                return true;
            }
            if (metaFiles.Get(ChangeActionType.Add).Count() > 0)
            {
                return true;
            }
            if (metaFiles.Get(ChangeActionType.Replace).Count() > 0)
            {
                return true;
            }
            if (metaFiles.Get(ChangeActionType.Modify).Count() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Dispatches on project type. A VP or RS project group counts as changed when its
        /// project-level files changed or when at least one individual project is affected; any
        /// other type throws NotSupportedException.
        /// </summary>
        public static bool IsChangeProjectGroupInDisplay(SystemProjectType systemProjectType, ISystemChangedFileSet systemChangedFileSet)
        {
            if (systemChangedFileSet == null)
            {
                throw new ArgumentNullException("systemChangedFileSet");
            }

            switch (systemProjectType)
            {
                case SystemProjectType.VP:
                    return IsChangeVPProjectGroupInDisplay(systemChangedFileSet);

                case SystemProjectType.RS:
                    return IsChangeRSProjectGroupInDisplay(systemChangedFileSet);

                default:
                    throw new NotSupportedException("Unknown SystemProjectType");
            }
        }

        private static bool IsChangeVPProjectGroupInDisplay(ISystemChangedFileSet systemChangedFileSet)
        {
            // Checks run in this order: added attribute files, deleted root folders, then replaced
            // and modified attribute files. Building the full set of changed VP projects walks
            // many collections, so it runs only when these cheaper checks found nothing.
            if (systemChangedFileSet.VPProject.ProjectAtrFiles.Get(ChangeActionType.Add).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.VPProject.RootFolders.Get(ChangeActionType.Delete).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.VPProject.ProjectAtrFiles.Get(ChangeActionType.Replace).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.VPProject.ProjectAtrFiles.Get(ChangeActionType.Modify).Count() > 0)
            {
                return true;
            }
            if (GetChangeVPProjectsInDisplay(systemChangedFileSet).Count() > 0)
            {
                return true;
            }

            return false;
        }

        private static bool IsChangeRSProjectGroupInDisplay(ISystemChangedFileSet systemChangedFileSet)
        {
            // Same pattern as the VP group, but it reads RSProject definition files in place of
            // attribute files.
            if (systemChangedFileSet.RSProject.ProjectDefFiles.Get(ChangeActionType.Add).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.RSProject.RootFolders.Get(ChangeActionType.Delete).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.RSProject.ProjectDefFiles.Get(ChangeActionType.Replace).Count() > 0)
            {
                return true;
            }
            if (systemChangedFileSet.RSProject.ProjectDefFiles.Get(ChangeActionType.Modify).Count() > 0)
            {
                return true;
            }
            if (GetChangeRSProjectsInDisplay(systemChangedFileSet).Count() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns each changed project id once, even when several files changed in the same
        /// project. The sequence is the HashSet built by the type-specific helper.
        /// </summary>
        public static IEnumerable<SystemProjectId> GetChangeProjectsInDisplay(SystemProjectType systemProjectType, ISystemChangedFileSet systemChangedFileSet)
        {
            if (systemChangedFileSet == null)
            {
                throw new ArgumentNullException("systemChangedFileSet");
            }

            switch (systemProjectType)
            {
                case SystemProjectType.VP:
                    return GetChangeVPProjectsInDisplay(systemChangedFileSet);

                case SystemProjectType.RS:
                    return GetChangeRSProjectsInDisplay(systemChangedFileSet);

                default:
                    throw new NotSupportedException("Unknown SystemProjectType");
            }
        }

        private static IEnumerable<SystemProjectId> GetChangeVPProjectsInDisplay(ISystemChangedFileSet changedFileSetList)
        {
            // Shared accumulator passed to every helper. Its HashSet semantics merge projects that
            // are hit by more than one change.
            HashSet<SystemProjectId> changeVPProjects = new HashSet<SystemProjectId>();

            // Station and IOM collections are consulted only for Add and Delete here; their
            // Replace and Modify entries are never read.
            UpdateChangedVPProjects(ChangeActionType.Add, changedFileSetList, changeVPProjects);
            UpdateChangedVPProjects(ChangeActionType.Delete, changedFileSetList, changeVPProjects);

            // Sequence library meta files count for every action type except None, so a new enum
            // member is included here automatically.
            foreach (ChangeActionType actionType in Enum.GetValues(typeof(ChangeActionType)))
            {
                if (actionType != ChangeActionType.None)
                {
                    UpdateChangedProjects(changedFileSetList.FCS.SequenceLibraryMetaFiles[actionType], changeVPProjects);
                }
            }

            // Station configuration and project property files count for Add, Replace and Modify,
            // while project root folders count only when deleted.
            UpdateChangedProjects(changedFileSetList.VPProject.StnConfFiles.Get(ChangeActionType.Add), changeVPProjects);
            UpdateChangedProjects(changedFileSetList.VPProject.StnConfFiles.Get(ChangeActionType.Replace), changeVPProjects);
            UpdateChangedProjects(changedFileSetList.VPProject.StnConfFiles.Get(ChangeActionType.Modify), changeVPProjects);

            UpdateChangedProjects(changedFileSetList.VPProject.ProjectPropLFiles.Get(ChangeActionType.Add), changeVPProjects);
            UpdateChangedProjects(changedFileSetList.VPProject.ProjectPropLFiles.Get(ChangeActionType.Replace), changeVPProjects);
            UpdateChangedProjects(changedFileSetList.VPProject.ProjectPropLFiles.Get(ChangeActionType.Modify), changeVPProjects);
            UpdateChangedProjects(changedFileSetList.VPProject.ProjectRootFolders.Get(ChangeActionType.Delete), changeVPProjects);

            return changeVPProjects;
        }

        /// <summary>
        /// For one action, this adds the projects touched in eleven FCS collections: station root
        /// folders, drawing module files and nine IOM folder and file collections. Each collection
        /// is read with the action as an indexer key.
        /// </summary>
        private static void UpdateChangedVPProjects(ChangeActionType action, ISystemChangedFileSet changedFileSetList, HashSet<SystemProjectId> changeVPProjects)
        {
            UpdateChangedProjects(changedFileSetList.FCS.StationRootFolders[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.DrawingModuleFiles[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOMFolders[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOMNodeFolders[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOMNodePropertyFiles[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleFolders[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleIOListFiles[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleIOMPropertyFiles[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleSegmentFolders[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleSegmentDefFiles[action], changeVPProjects);
            UpdateChangedProjects(changedFileSetList.FCS.IOM.IOModuleSegmentPortFiles[action], changeVPProjects);
        }

        private static IEnumerable<SystemProjectId> GetChangeRSProjectsInDisplay(ISystemChangedFileSet changedFileSetList)
        {
            HashSet<SystemProjectId> changeRSProjects = new HashSet<SystemProjectId>();
            List<ChangeActionType> changActionTypes = new List<ChangeActionType>();
            changActionTypes.Add(ChangeActionType.Add);
            changActionTypes.Add(ChangeActionType.Delete);
            // For both Add and Delete, this adds projects from source root folders and six SCS IOM
            // collections, read through Get with the action.
            foreach (ChangeActionType actionType in changActionTypes)
            {
                UpdateChangedProjects(changedFileSetList.SCS.RootFoldersOfSource.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOMFolders.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOMNodeFolders.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOMNodePropertyFiles.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOModuleFolders.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOModuleIOListFiles.Get(actionType), changeRSProjects);
                UpdateChangedProjects(changedFileSetList.SCS.IOM.IOModuleIOMPropertyFiles.Get(actionType), changeRSProjects);
            }
            // The remaining RS sources are: deleted project root folders, and project attribute,
            // property and both IDefine file kinds for Add, Replace and Modify. Station
            // configuration files count only for Replace and Modify, and deleted RS project
            // folders are read from RSProject rather than SCS.
            UpdateChangedProjects(changedFileSetList.SCS.RootFoldersOfProject.Get(ChangeActionType.Delete), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectAtrFiles.Get(ChangeActionType.Add), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectAtrFiles.Get(ChangeActionType.Replace), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectAtrFiles.Get(ChangeActionType.Modify), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSStnConfFiles.Get(ChangeActionType.Replace), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSStnConfFiles.Get(ChangeActionType.Modify), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectPropFiles.Get(ChangeActionType.Add), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectPropFiles.Get(ChangeActionType.Replace), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.SCSProjectPropFiles.Get(ChangeActionType.Modify), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineFBInstancesFiles.Get(ChangeActionType.Add), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineFBInstancesFiles.Get(ChangeActionType.Replace), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineFBInstancesFiles.Get(ChangeActionType.Modify), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineOutputConfigurationFiles.Get(ChangeActionType.Add), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineOutputConfigurationFiles.Get(ChangeActionType.Replace), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.SCS.IDefineOutputConfigurationFiles.Get(ChangeActionType.Modify), changeRSProjects);
            UpdateChangedProjects(changedFileSetList.RSProject.ProjectFolders.Get(ChangeActionType.Delete), changeRSProjects);

            return changeRSProjects;
        }

        /// <summary>
        /// Adds each info's SystemProjectId to the set. HashSet.Add ignores an id that is already
        /// present, and an empty sequence leaves the set unchanged.
        /// </summary>
        private static void UpdateChangedProjects<T>(IEnumerable<T> changedInfos, HashSet<SystemProjectId> changedProjects)
            where T : ISystemProjectChangedFileInfo
        {
            foreach (T info in changedInfos)
            {
                changedProjects.Add(info.SystemProjectId);
            }
        }

        /// <summary>
        /// A binding counts as changed when a station root folder was deleted or a system binding
        /// file was replaced or modified. Added binding files are not consulted, and each Any()
        /// stops at the first element.
        /// </summary>
        public static bool IsChangedBinding(FCSChangedFileSet fcsChangedFileSet)
        {
            ArgumentChecker.CheckNull(fcsChangedFileSet, "fcsChangedFileSet");
            if (fcsChangedFileSet.StationRootFolders.Get(ChangeActionType.Delete).Any())
            {
                return true;
            }
            if (fcsChangedFileSet.SystemBindingFiles.Get(ChangeActionType.Replace).Any())
            {
                return true;
            }
            if (fcsChangedFileSet.SystemBindingFiles.Get(ChangeActionType.Modify).Any())
            {
                return true;
            }

            return false;
        }
    }
}
