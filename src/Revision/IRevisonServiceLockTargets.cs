using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>The entries whose locks a commit checks, takes or releases.</summary>
    public interface IRevisonServiceLockTargets
    {
        IEnumerable<Rpr> EntriesToCheckNormalLock { get; }

        IEnumerable<Rpr> EntriesToCheckLightLock { get; }

        IEnumerable<Rpr> EntriesToNormalLock { get; }

        IEnumerable<Rpr> EntriesToUnlock { get; }

        bool ShouldUpdateLock { get; }
    }
}
