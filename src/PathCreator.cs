using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// represents simple utility that creates path.
    /// </summary>
    public static class PathCreator
    {
        /// <summary>
        /// Class represents File
        /// </summary>
        public static class File
        {
            #region sequence library bank file structure

            /// <summary>
            /// Path of factory library (.sva) under root path
            /// </summary>
            /// <param name="rootPath">root path of factory library.</param>
            /// <param name="seqLibName">The name of sequence library.</param>
            /// <returns>Path of factoryl library.</returns>
            public static Rpr CreateSequenceLibraryFilePath(string rootPath, string seqLibName)
            {
                ArgumentChecker.CheckNullOrEmpty(rootPath, "rootPath");
                ArgumentChecker.CheckNullOrEmpty(seqLibName, "seqLibName");

                // The extension is appended directly to the name, so seqLibName must not already
                // carry ".sva" or the file ends up as name.sva.sva.
                return new Rpr(PathExtension.Combine(rootPath, seqLibName + ".sva"));
            }

            /// <summary>
            /// Path of factory library meta data(Meta.xml) under root path
            /// </summary>
            /// <param name="rootPath">root path of factory library.</param>
            /// <param name="seqLibName">The name of sequence library.</param>
            /// <returns>Path of meta data.</returns>
            public static Rpr CreateSequenceLibraryMetaFilePath(string rootPath, string seqLibName)
            {
                ArgumentChecker.CheckNullOrEmpty(rootPath, "rootPath");
                ArgumentChecker.CheckNullOrEmpty(seqLibName, "seqLibName");

                // The suffix is appended without a separator, so library "Lib1" yields
                // "Lib1Meta.xml" beside "Lib1.sva" in the same folder.
                return new Rpr(PathExtension.Combine(rootPath, seqLibName + "Meta.xml"));
            }
            #endregion
        }

        /// <summary>
        /// Class represents Design Common
        /// </summary>
        public static class DesignCommon
        {
            /// <summary>
            /// Class represents Folder.
            /// </summary>
            public static class Folder
            {
                #region sequence library bank folder structure
                
                /// <summary>
                /// Create Sequence library name folder path.
                /// </summary>
                /// <param name="seqLibNameTypePair">SequenceLibraryNameTypePair</param>
                /// <returns>SequenceLibraryName folder path.</returns>
                public static Rpr CreateSequenceLibraryNameFolderPath(Browse.Common.SequenceLibraryNameTypePair seqLibNameTypePair)
                {
                    // Only the pair itself is checked for null here; an empty Name is not rejected
                    // at this level.
                    ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

                    // The folder is keyed by library type before name, so two libraries with the
                    // same name but different types get separate folders.
                    return new Rpr(
                        PathExtension.Combine(
                            FolderStructureDefinition.COMMON_FOLDER_PATH,
                            FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                            seqLibNameTypePair.Type.GetFolderName(),
                            seqLibNameTypePair.Name)
                    );
                }
                #endregion
            }

            /// <summary>
            /// Class represents File.
            /// </summary>
            public static class File
            {
                #region sequence library bank file structure

                /// <summary>
                /// Create path of factory library under sequence library name folder.
                /// </summary>
                /// <param name="seqLibNameTypePair">SequenceLibraryNameTypePair</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateSequenceLibraryFilePath(Browse.Common.SequenceLibraryNameTypePair seqLibNameTypePair)
                    {
                        // The pair is checked here, and the shared file method then rejects a null
                        // or empty name or root folder.
                        ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

                        // The library name is used twice: once as the last folder and once as the
                        // file stem, giving Common/SequenceLibrary/type/Lib1/Lib1.sva for name
                        // "Lib1".
                        return PathCreator.File.CreateSequenceLibraryFilePath(Folder.CreateSequenceLibraryNameFolderPath(seqLibNameTypePair).RelativePath, seqLibNameTypePair.Name);
                    }

                /// <summary>
                /// Create path of factory library meta data under sequence library name folder.
                /// </summary>
                /// <param name="seqLibNameTypePair">SequenceLibraryNameTypePair</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateSequenceLibraryMetaFilePath(Browse.Common.SequenceLibraryNameTypePair seqLibNameTypePair)
                {
                    ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

                    // Mirrors the .sva path above, so the meta file always sits next to the
                    // library file in the same name folder.
                    return PathCreator.File.CreateSequenceLibraryMetaFilePath(Folder.CreateSequenceLibraryNameFolderPath(seqLibNameTypePair).RelativePath, seqLibNameTypePair.Name);
                }

                #endregion
            }

        }

        /// <summary>
        /// Class represents Design Class
        /// </summary>
        public static class DesingClass
        {
            /// <summary>
            /// Class represents Folder.
            /// </summary>
            public static class Folder
            {
                #region standard and ready to use class

                /// <summary>
                /// Create directory path of classnodes
                /// </summary>
                /// <param name="classNodeId">ClassNodeId</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateClassNodesIdFolderPath(ClassNodeId classNodeId)
                {
                    ArgumentChecker.CheckNull(classNodeId, "classNodeId");
                    
                    // The first two characters of the id string form a bucket folder, so ids are
                    // spread over subfolders; an id string shorter than two characters makes
                    // Substring throw ArgumentOutOfRangeException. Example: an id printing as
                    // "ab12" lands in CLASS_NODES_FOLDER_PATH/ab/ab12.
                    return new Rpr(PathExtension.Combine(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH, classNodeId.ToString().Substring(0, 2), classNodeId.ToString()));
                }

                #endregion


                #region module library
                /// <summary>
                /// Create path of ClassModules folder.
                /// </summary>
                /// <param name="classModuleId">ClassModuleId</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateClassModulesIdFolderPath(ClassModuleId classModuleId)
                {
                    ArgumentChecker.CheckNull(classModuleId, "classModuleId");

                    // Same two-character bucketing as class nodes, rooted at
                    // CLASS_MODULES_FOLDER_PATH; the id string must be at least two characters
                    // long or Substring throws.
                    return new Rpr(PathExtension.Combine(FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH, classModuleId.ToString().Substring(0, 2), classModuleId.ToString()));
                }
                #endregion



                #region group(standard) module structure

                /// <summary>
                /// Create path of a GroupClassModuleId folder.
                /// </summary>
                /// <param name="groupClassModuleId">GroupClassModuleId</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateClassGroupModulesIdFolderPath(GroupClassModuleId groupClassModuleId)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");

                    // Group class modules use the same bucket layout under
                    // CLASS_GROUP_MODULES_FOLDER_PATH, so every group file and subfolder path
                    // below is built from this result and moves with it if the layout changes.
                    return new Rpr(PathExtension.Combine(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH, groupClassModuleId.ToString().Substring(0, 2), groupClassModuleId.ToString()));
                }


                /// <summary>
                /// Create folder path under class group module folder.
                /// </summary>
                /// <param name="groupClassModuleId">GroupClassModuleId</param>
                /// <param name="folderName">folder name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFolderPathUnderClassGroupModuleIdFolder(GroupClassModuleId groupClassModuleId, string folderName)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
                    ArgumentChecker.CheckNullOrEmpty(folderName, "folderName");

                    // folderName is appended as one segment under the group folder; empty or null
                    // names are rejected above.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath, folderName));
                }
                #endregion
            }

            /// <summary>
            /// Class represents File.
            /// </summary>
            public static class File
            {
                #region standard and ready to use class

                /// <summary>
                /// Create path of file through the ClassNodeId.
                /// </summary>
                /// <param name="classNodeId">ClassNodeId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderClassNodeIdFolder(ClassNodeId classNodeId, string fileName)
                {
                    ArgumentChecker.CheckNull(classNodeId, "classNodeId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    return new Rpr(PathExtension.Combine(Folder.CreateClassNodesIdFolderPath(classNodeId).RelativePath, fileName));
                }
                #endregion


                #region group(standard) module structure

                /// <summary>
                /// Create path of file under classgroupmodule folder
                /// </summary>
                /// <param name="groupClassModuleId">groupClassModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderClassGroupModuleIdFolder(GroupClassModuleId groupClassModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    return new Rpr(PathExtension.Combine(Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath, fileName));
                }


                /// <summary>
                /// Create path of file under classgroupmodule/Allocation folder.
                /// </summary>
                /// <param name="groupClassModuleId">groupClassModuleId of sfcclassgroup.xml file</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderClassGroupModuleAllocationFolder(GroupClassModuleId groupClassModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Allocation files are kept in a fixed subfolder of the group folder, separate
                    // from files placed directly under it.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath,
                            FolderStructureDefinition.CLASS_GROUP_MODULES_ALLOCATION_FOLDER_NAME, fileName));
                }


                /// <summary>
                /// Create path of file under classgroupmodule/Narrative folder.
                /// </summary>
                /// <param name="groupClassModuleId">groupClassModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderClassGroupModuleNarrativeFolder(GroupClassModuleId groupClassModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Narrative files use their own fixed subfolder of the group folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath,
                            FolderStructureDefinition.CLASS_GROUP_MODULES_NARRATIVE_FOLDER_NAME, fileName));
                }


                /// <summary>
                /// Create path of file under classgroupmodule/Attachment folder.
                /// </summary>
                /// <param name="groupClassModuleId">groupClassModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderClassGroupModuleAttachmentFolder(GroupClassModuleId groupClassModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Attachment files use their own fixed subfolder of the group folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath,
                            FolderStructureDefinition.CLASS_GROUP_MODULES_ATTACHMENT_FOLDER_NAME, fileName));
                }

                #endregion

                #region module library

                /// <summary>
                /// Create Control Logic File Path under ControlLogic folder
                /// </summary>
                /// <param name="id">ClassModuleId</param>
                /// <returns>UserDefinedControlLogic file path</returns>
                public static Rpr CreateControlLogicPath(ClassModuleId id)
                {
                    ArgumentChecker.CheckNull(id, "id");

                    // Class modules keep their control logic database in a fixed ControlLogic
                    // subfolder of the module folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassModulesIdFolderPath(id).RelativePath, "ControlLogic", "ControlLogic.db"));
                }

                /// <summary>
                /// Create Module Rule File Path under ControlLogic folder
                /// </summary>
                /// <param name="id">ClassModuleId</param>
                /// <returns>ModuleRule XML file path</returns>
                public static Rpr CreateModuleRulePath(ClassModuleId id)
                {
                    ArgumentChecker.CheckNull(id, "id");

                    // The module rule file shares the ControlLogic subfolder with ControlLogic.db.
                    return new Rpr(PathExtension.Combine(Folder.CreateClassModulesIdFolderPath(id).RelativePath, "ControlLogic", "ModuleRule.xml"));
                }

                #endregion
            }
        }


        /// <summary>
        /// Class represents Design Module Library
        /// </summary>
        public static class DesingApplication
        {
            /// <summary>
            /// Class represents Folder
            /// </summary>
            public static class Folder
            {
                #region module library
                /// <summary>
                /// Create path of ApplicationModules folder
                /// </summary>
                /// <param name="moduleId">ApplicationModuleId</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateApplicationModulesIdFolderPath(ApplicationModuleId moduleId)
                {
                    ArgumentChecker.CheckNull(moduleId, "moduleId");

                    // Application modules are bucketed by the first two characters of the id
                    // string under MODULES_FOLDER_PATH; an id string shorter than two characters
                    // throws from Substring.
                    return
                        new Rpr(
                            PathExtension.Combine(FolderStructureDefinition.MODULES_FOLDER_PATH, moduleId.ToString().Substring(0, 2), moduleId.ToString())
                            );
                }
                #endregion



                #region group module structure

                /// <summary>
                /// Create path of a ApplicationGroupModuleId folder.
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateApplicationGroupModulesIdFolderPath(GroupApplicationModuleId groupModuleId)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");

                    // Application group modules follow the same two-character bucket layout under
                    // APP_GROUP_MODULES_FOLDER_PATH, and the Allocation, Narrative and Attachment
                    // file paths all hang off this folder.
                    return
                        new Rpr(
                            PathExtension.Combine(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH, groupModuleId.ToString().Substring(0, 2), groupModuleId.ToString())
                            );
                }


                /// <summary>
                /// Create folder path under ApplicationGroupModule bank folder
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <param name="folderName">folder name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFolderPathUnderApplicationGroupModuleIdFolder(GroupApplicationModuleId groupModuleId, string folderName)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
                    ArgumentChecker.CheckNullOrEmpty(folderName, "folderName");

                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath, folderName));
                }
                #endregion
            }


            /// <summary>
            /// Class represents File
            /// </summary>
            public static class File
            {
                #region module library


                /// <summary>
                /// Create path of file under application module id folder
                /// </summary>
                /// <param name="moduleId">ApplicationModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationModuleIdFolder(ApplicationModuleId moduleId, string fileName)
                {
                    ArgumentChecker.CheckNull(moduleId, "moduleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationModulesIdFolderPath(moduleId).RelativePath, fileName));
                }

                /// <summary>
                /// Create path of file under application module id subfolder
                /// </summary>
                /// <param name="moduleId">ApplicationModuleId</param>
                /// <param name="subFolderName">folder name</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationModuleIdSubFolder(ApplicationModuleId moduleId, string subFolderName, string fileName)
                {
                    ArgumentChecker.CheckNull(moduleId, "moduleId");
                    ArgumentChecker.CheckNullOrEmpty(subFolderName, "subFolderName");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Both the subfolder name and the file name must be non-empty; they are joined
                    // in that order under the module folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationModulesIdFolderPath(moduleId).RelativePath, subFolderName, fileName));
                }


                /// <summary>
                /// Create Control Logic File Path under ControlLogic folder
                /// </summary>
                /// <param name="id">ApplicationModuleId</param>
                /// <returns>UserDefinedControlLogic file path</returns>
                public static Rpr CreateControlLogicPath(ApplicationModuleId id)
                {
                    ArgumentChecker.CheckNull(id, "id");

                    // Same ControlLogic layout as class modules, but rooted at the application
                    // module folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationModulesIdFolderPath(id).RelativePath, "ControlLogic", "ControlLogic.db"));
                }

                /// <summary>
                /// Create Module Rule File Path under ControlLogic folder
                /// </summary>
                /// <param name="id">ApplicationModuleId</param>
                /// <returns>ModuleRule XML file path</returns>
                public static Rpr CreateModuleRulePath(ApplicationModuleId id)
                {
                    ArgumentChecker.CheckNull(id, "id");

                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationModulesIdFolderPath(id).RelativePath, "ControlLogic", "ModuleRule.xml"));
                }

                /// <summary>
                /// Create path of file through the NodeId.
                /// </summary>
                /// <param name="nodeId">NodeId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationNodeIdFolder(NodeId nodeId, string fileName)
                {
                    ArgumentChecker.CheckNull(nodeId, "nodeId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // This rebuilds the node bucket layout inline instead of calling a folder
                    // method, so a change to the bucketing rule must be made here too; nodeId's
                    // string must be at least two characters.
                    return new Rpr(PathExtension.Combine(FolderStructureDefinition.NODES_FOLDER_PATH, nodeId.ToString().Substring(0, 2),
                        nodeId.ToString(), fileName));
                }
                #endregion

                #region group module structure

                /// <summary>
                /// Create path of file under a ApplicationGroupModuleId folder.
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationGroupModuleIdFolder(GroupApplicationModuleId groupModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath, fileName));
                }


                /// <summary>
                /// Create path of file under a ApplicationGroupModuleId/Allocation folder.
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationGroupModuleAllocationFolder(GroupApplicationModuleId groupModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Allocation subfolder of the application group folder, named by the APP_
                    // definition rather than the class one.
                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath,
                            FolderStructureDefinition.APP_GROUP_MODULES_ALLOCATION_FOLDER_NAME, fileName));
                }


                /// <summary>
                /// Create path of file under a ApplicationGroupModuleId/Narrative folder.
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationGroupModuleNarrativeFolder(GroupApplicationModuleId groupModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Narrative subfolder of the application group folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath,
                            FolderStructureDefinition.APP_GROUP_MODULES_NARRATIVE_FOLDER_NAME, fileName));
                }


                /// <summary>
                /// Create path of file under a ApplicationGroupModuleId/Attachment folder.
                /// </summary>
                /// <param name="groupModuleId">GroupApplicationModuleId</param>
                /// <param name="fileName">file name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFilePathUnderApplicationGroupModuleAttachmentFolder(GroupApplicationModuleId groupModuleId, string fileName)
                {
                    ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
                    ArgumentChecker.CheckNullOrEmpty(fileName, "fileName");

                    // Attachment subfolder of the application group folder.
                    return new Rpr(PathExtension.Combine(Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath,
                            FolderStructureDefinition.APP_GROUP_MODULES_ATTACHMENT_FOLDER_NAME, fileName));
                }

                #endregion
            }


        }

        /// <summary>
        /// Class represents Design System
        /// </summary>
        public static class DesignSystem
        {
            /// <summary>
            /// Class represents Folder
            /// </summary>
            public static class Folder
            {
                #region I/OProfile

                /// <summary>
                /// Create relative directory path of Safety-IO parameter.
                /// </summary>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateSafetyIOParameterFolderPath()
                {
                    // Path.Combine is used here instead of PathExtension.Combine, with two fixed
                    // definitions, so no argument checks are needed.
                    return new Rpr(Path.Combine(FolderStructureDefinition.IOPROFILE_FOLDER_PATH, FolderStructureDefinition.IOPROFILE_SAFETYIO_FOLDER_NAME));
                }

                #endregion


                #region vp station directory path

                /// <summary>
                /// Create relative directory path of vp station.
                /// </summary>
                /// <param name="systemProjectId">System Project ID</param>
                /// <param name="stationName">Station Name</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateVPStationFolderPath(SystemProjectId systemProjectId, StationName stationName)
                {
                    ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
                    ArgumentChecker.CheckNull(stationName, "stationName");

                    // The project id folder comes before the source folder and the station name,
                    // so every station of a project lives under one source folder.
                    return
                        new Rpr(
                            PathExtension.Combine(
                                FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH,
                                systemProjectId.ToString(),
                                FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                                stationName.Name)
                        );
                }
                #endregion


                #region sequence library structure

                /// <summary>
                /// Create relative directory path of vp station sequence library with libaray type.
                /// </summary>
                /// <param name="systemProjectId">System Project ID</param>
                /// <param name="stationName">Station Name</param>
                /// <param name="seqLibType">Sequence Library Type</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateVPSequenceLibraryTypeFolderPath(SystemProjectId systemProjectId, StationName stationName, SequenceLibraryType seqLibType)
                {
                    ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
                    ArgumentChecker.CheckNull(stationName, "stationName");

                    // Station sequence libraries reuse the common SEQUENCE_LIBRARY_FOLDER_NAME and
                    // type folder names, but under the station folder instead of the common
                    // folder.
                    return
                        new Rpr(
                            PathExtension.Combine(
                                Folder.CreateVPStationFolderPath(systemProjectId, stationName).RelativePath,
                                FolderStructureDefinition.SEQUENCE_LIBRARY_FOLDER_NAME,
                                seqLibType.GetFolderName())
                        );
                }
                #endregion
            }

            /// <summary>
            /// Class represents File
            /// </summary>
            public static class File
            {
                #region I/O Profile
                /// <summary>
                /// Shared file name of the Safety-IO profile; changing it moves where the profile
                /// is looked up.
                /// </summary>
                public static readonly string SafetyIOParameterProfileFileName = "SafetyIOParameterProfile.sqlite";

                /// <summary>
                /// Create full name of Safety-IO parameter profile.
                /// </summary>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateSafetyIOParameterProfileFilePath()
                {
                    // The profile file sits directly inside the Safety-IO parameter folder of the
                    // I/O profile tree.
                    return new Rpr(Path.Combine(Folder.CreateSafetyIOParameterFolderPath().RelativePath, SafetyIOParameterProfileFileName));
                }
                #endregion


                #region Sequence Library

                /// <summary>
                /// Create path of vp station factory library (.sva) under station folder-type folder.
                /// </summary>
                /// <param name="systemProjectId">System Project ID</param>
                /// <param name="stationName">Station Name</param>
                /// <param name="seqLibNameTypePair">SequenceLibraryNameTypePair</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFCSSequenceLibraryFilePath(SystemProjectId systemProjectId, StationName stationName, Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.SequenceLibraryNameTypePair seqLibNameTypePair)
                {
                    ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
                    ArgumentChecker.CheckNull(stationName, "stationName");
                    ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

                    // Unlike the common library layout, there is no per-library name folder here:
                    // all libraries of one type share the type folder, so names must be unique
                    // within a type.
                    return
                        PathCreator.File.CreateSequenceLibraryFilePath(
                            Folder.CreateVPSequenceLibraryTypeFolderPath(systemProjectId, stationName, seqLibNameTypePair.Type).RelativePath,
                                    seqLibNameTypePair.Name);
                }

                /// <summary>
                /// Create path of vp station factory library meta data(Meta.xml) under station folder-type folder.
                /// </summary>
                /// <param name="systemProjectId">System Project ID</param>
                /// <param name="stationName">Station Name</param>
                /// <param name="seqLibNameTypePair">SequenceLibraryNameTypePair</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFCSSequenceLibraryMetaFilePath(SystemProjectId systemProjectId, StationName stationName, Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.SequenceLibraryNameTypePair seqLibNameTypePair)
                {
                    ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
                    ArgumentChecker.CheckNull(stationName, "stationName");
                    ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

                    // The meta file lands in the same type folder as its .sva, named after the
                    // library.
                    return
                        PathCreator.File.CreateSequenceLibraryMetaFilePath(
                            Folder.CreateVPSequenceLibraryTypeFolderPath(systemProjectId, stationName, seqLibNameTypePair.Type).RelativePath,
                            seqLibNameTypePair.Name);
                }


                /// <summary>
                /// Create path of vp station sequence library assignment (.xml) under station folder-type folder.
                /// </summary>
                /// <param name="systemProjectId">System Project ID</param>
                /// <param name="stationName">Station Name</param>
                /// <param name="seqLibType">Sequence Library Type</param>
                /// <returns>DesitnationPath</returns>
                public static Rpr CreateFCSSequenceLibrarAssignmentFilePath(SystemProjectId systemProjectId, StationName stationName, SequenceLibraryType seqLibType)
                {
                    ArgumentChecker.CheckNull(systemProjectId, "systemProjectId");
                    ArgumentChecker.CheckNull(stationName, "stationName");

                    // One assignment file exists per station and library type, sitting beside the
                    // libraries of that type.
                    return
                        new Rpr(
                            PathExtension.Combine(
                                Folder.CreateVPSequenceLibraryTypeFolderPath(systemProjectId, stationName, seqLibType).RelativePath,
                                "SequenceLibraryAssignment.xml")
                         );
                }

                #endregion
            }
        }
    }
}
