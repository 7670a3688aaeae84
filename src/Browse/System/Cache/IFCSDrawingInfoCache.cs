/*
 * Cached FCS drawing entry: its name, a writable generation status, and its change set id.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSDrawingInfoCache
    {
        #region Property

        string Name { get; }
        string GenerationStatus { get; set; }
        ChangeSetId ChangeSetId { get; }
        #endregion
    }
}
