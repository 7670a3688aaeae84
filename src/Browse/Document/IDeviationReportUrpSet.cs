using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document
{
    /// <summary>
    /// The URPs related to a deviation report, under its root folder.
    /// </summary>
    public interface IDeviationReportUrpSet : IUrpSet
    {
    }
}
