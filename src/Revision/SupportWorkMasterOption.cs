namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>How a file supports its work master: automatically or by hand.</summary>
    public enum SupportWorkMasterOption
    {
        Auto,
        Manual,
    }
}
