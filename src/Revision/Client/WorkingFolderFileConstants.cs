
/*
 * Fixed file and folder names shared by the revision code; ProjectDefinitionFileName is a
 * compile-time constant, while the others are static readonly fields read at run time.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    internal static class WorkingFolderFileConstants
    {
        internal const string ProjectDefinitionFileName = "ProjectDefinition.xml";
        internal static readonly string RepositoryFolderName = "Repository";
        internal static readonly string WorkingCopyFolderName = "WorkingCopy";
        internal static readonly string ReferenceFolderName = "Reference";
        internal static readonly string LatestFolderName = "Latest";
        internal static readonly string ReferenceWorkingCopyFolderPrefix = "ChangeSetId_";
        internal static readonly string LabelFolderName = "Label";
        internal static readonly string WorkingCopyInfoFileName = "WorkingCopyInfo.txt";
    }
}
