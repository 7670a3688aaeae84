namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>The kind of project a revision service accessor serves.</summary>
    public enum RevisionServiceAccessorType
    {
        Chronus,
        VP,
        RS,
    }
}
