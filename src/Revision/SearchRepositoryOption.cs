namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>What SearchRepository returns: files only, or files and folders.</summary>
    public enum SearchRepositoryOption
    {
        File,
        FileAndDirectory,
    }
}
