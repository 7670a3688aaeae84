using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    /// <summary>
    /// Delegate of EngineeredCommitCompletedEvent.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EngineeredCommitCompletedEventArg"/> that contains the event data.</param>
    internal delegate void EngineeredCommitCompletedEventHandler(object sender, EngineeredCommitCompletedEventArg e);
}
