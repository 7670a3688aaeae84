namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// The kind of a node of the repository or the working copy.
    /// </summary>
    public enum NodeKind
    {
        None,
        File,
        Directory,
        Unknown,
    }
}
