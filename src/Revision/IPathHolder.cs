namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  using System;

  /// <summary>
  /// Interface of PathHolder
  /// </summary>
  internal interface IPathHolder
  {
    /// <summary>
    /// Folder path on the local disk, contains ChRevisionWCRoot, ChReferenceWCRoot and ChLabelWCFolder
    /// </summary>
    string WorkingFolderPath { get; }

    /// <summary>
    /// Project Folder path on the local disk, contains .chrws folder (project db), ChRevisionWCRoot, ChReferenceWCRoot and ChLabelWCFolder
    /// </summary>
    string ProjectFolderPath { get; }

    /// <summary>
    /// Path to the WorkingCopy root location.
    /// </summary>
    string WorkingCopyPath { get; }

    /// <summary>
    /// Path to the Reference WorkingCopy root location.
    /// </summary>
    string ReferenceFolderPath { get; }

    /// <summary>
    /// Path to the Label WorkingCopy root location.
    /// </summary>
    string LabelFolderPath { get; }

    /// <summary>
    /// Get the path of ChReferenceWCFolder
    /// </summary>
    /// <param name="changeSetId">Target change set id</param>
    /// <returns>ChReferenceWCFolder path</returns>
    string GetReferenceWorkingCopyPath(ChangeSetId changeSetId = null);

    /// <summary>
    /// Get the path of ChLabelWCFolder
    /// </summary>
    /// <param name="labelId">Target label id</param>
    /// <returns>ChLabelWCFolder path</returns>
    string GetLabelWorkingCopyPath(LabelId labelId);

    /// <summary>
    /// Gets the virtual path to the WorkingCopy root location
    /// from the launched engineering tool executable.
    /// </summary>
    string FromRootToCheckout { get; }

    /// <summary>
    /// Gets the repository url to the WorkingCopy root location.
    /// </summary>
    Uri RepositoryUri { get; }

    /// <summary>
    /// Gets the repository url to the WorkingCopy root location.
    /// </summary>
    Uri WorkingCopyRepositoryUri { get; }


    /// <summary>
    /// Gets the repository uri of the label with specified label id
    /// </summary>
    /// <param name="labelId">
    /// Target label-id
    /// </param>
    /// <returns>
    /// repository uri
    /// </returns>
    Uri GetLabelRepositoryUri(LabelId labelId);
  }
}
