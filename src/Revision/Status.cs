namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>The status of a working-copy node (svn's status kinds).</summary>
    public enum Status
    {
        Zero,
        None,
        NotVersioned,
        Normal,
        Added,
        Missing,
        Deleted,
        Replaced,
        Modified,
        Merged,
        Conflicted,
        Ignored,
        Obstructed,
        External,
        Incomplete,
    }
}
