namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// Depth of each folder in a repository path under a VP project's source folder
    /// (Data\Design\System\VP\project\Source\station\IOM\node\module\segment), counted from 0.
    /// </summary>
    internal enum IPathContainerDirectoryIndex
    {
        Station1 = 6,
        IOMNode1 = 8,
        IOModule = 9,
        Segment = 10
    }
}
