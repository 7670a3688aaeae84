namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter
{
    /// <summary>Completes a change set with the entries of the directories it deleted.</summary>
    internal interface ISvnDeletedDirectoryExplorer
    {
        ChangeSetInformation CreateChangeSetInformation(LogEventArgs extractedLog);
    }
}
