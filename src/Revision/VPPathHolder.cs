using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// The class stores various paths that RevisionServiceAccessor will be using
    /// </summary>
    [Serializable]
    internal class VPPathHolder : IPathHolder
    {
        /// <summary>
        /// Gets the value of WorkingFolderPath
        /// </summary>
        public string WorkingFolderPath { get; private set; }

        /// <summary>
        /// Gets the value of ProjectFolderPath
        /// </summary>
        public string ProjectFolderPath { get; private set; }

        /// <summary>
        /// Gets the value of WorkingCopyPath
        /// </summary>
        public string WorkingCopyPath { get; private set; }

        /// <summary>
        /// Gets the value of ReferenceFolderPath
        /// </summary>
        public string ReferenceFolderPath { get; private set; }

        /// <summary>
        /// Gets the value of LabelFolderPath
        /// </summary>
        public string LabelFolderPath { get; private set; }

        /// <summary>
        /// Gets the value of FromRootToCheckout
        /// </summary>
        public string FromRootToCheckout { get; private set; }

        /// <summary>
        /// Gets the value of RepositoryUri
        /// </summary>
        public Uri RepositoryUri { get; private set; }

        /// <summary>
        /// Gets the value of WorkingCopyRepositoryUri
        /// </summary>
        public Uri WorkingCopyRepositoryUri { get; private set; }

        /// <summary>
        /// Obtains the path to the reference working copy within the cache folder
        /// </summary>
        /// <param name="changeSetId">the version to obtain</param>
        public string GetReferenceWorkingCopyPath(ChangeSetId changeSetId = null)
        {
            // A null id and ChangeSetId.Latest share one folder, so the latest copy is reused
            // rather than stored per revision.
            if (changeSetId == null || changeSetId == ChangeSetId.Latest)
            {
                return PathExtension.Combine(
                    ReferenceFolderPath,
                    WorkingFolderFileConstants.LatestFolderName
                    );
            }
            else
            {
                // Each fixed revision gets its own folder, named by prefix plus the numeric
                // revision, so revision 42 becomes the prefix followed by "42".
                return PathExtension.Combine(
                    ReferenceFolderPath,
                    string.Concat(WorkingFolderFileConstants.ReferenceWorkingCopyFolderPrefix, changeSetId.ToLong().ToString())
                    );
            }
        }

        /// <summary>
        /// Obtains the path to the label working copy within the cache folder
        /// </summary>
        /// <param name="labelId">The ID of the label</param>
        public string GetLabelWorkingCopyPath(LabelId labelId)
        {
            // Each label has its own folder under LabelFolderPath, named by the label id's string
            // form.
            return PathExtension.Combine(
                LabelFolderPath,
                labelId.ToString()
                );
        }

        /// <summary>
        /// Obrains the uri of the label in the repository
        /// </summary>
        /// <param name="labelId"></param>
        /// <returns></returns>
        public Uri GetLabelRepositoryUri(LabelId labelId)
        {
            // Label URIs are built as repository root, then "Labels", then the label id, then the
            // same sub-project path used for checkout, so a label is addressed at the sub-project
            // level.
            return new Uri(PathExtension.Combine(
                RepositoryUri.AbsoluteUri,
                "Labels",
                labelId.ToString(),
                FromRootToCheckout));
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="projectDefinition">The definition of the project, providing its ID and repository uri</param>
        /// <param name="workingFolderPath">The path to the folder in which the working copy exists</param>
        /// <param name="vpProjectId">The ID of the system project to check out</param>
        /// <param name="vpWorkingCopyPath">The path to the folder in which the working copy of the system project exists</param>
        internal VPPathHolder(IProjectDefinition projectDefinition, string workingFolderPath,SystemProjectId vpProjectId,string vpWorkingCopyPath)
        {
            WorkingFolderPath = workingFolderPath;
            // The project folder sits under the working folder, in a subfolder named by the
            // project id followed by the repository folder name; reference and label folders are
            // placed below it.
            ProjectFolderPath = PathExtension.Combine(WorkingFolderPath, projectDefinition.ProjectId.ToString(), WorkingFolderFileConstants.RepositoryFolderName);
            // The working copy path is taken as given and is not derived from the folders above,
            // so it may lie outside ProjectFolderPath.
            WorkingCopyPath = vpWorkingCopyPath;
            ReferenceFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.ReferenceFolderName);
            LabelFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.LabelFolderName);
            
            // Relative path from the repository root to the system project folder for this project
            // id. It is reused for the working copy URI and for every label URI.
            FromRootToCheckout = PathExtension.Combine(FolderStructureDefinition.DATA_FOLDER_NAME
                                                      , FolderStructureDefinition.DESIGN_FOLDER_NAME
                                                      , FolderStructureDefinition.SYSTEM_FOLDER_NAME
                                                      , FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME
                                                      , vpProjectId.ToString()
                                                      , FolderStructureDefinition.SYSTEM_VP_PROJECT_FOLDER_NAME
                                                      );
            RepositoryUri = projectDefinition.RepositoryUri;
            // The working copy URI is the repository root with the sub-project path appended, so a
            // checkout covers only this sub-project and not the whole repository.
            WorkingCopyRepositoryUri = new Uri(PathExtension.Combine(projectDefinition.RepositoryUri.AbsoluteUri, FromRootToCheckout));

        }
        
    }
}
