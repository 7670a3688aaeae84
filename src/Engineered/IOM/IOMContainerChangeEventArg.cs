using System.ComponentModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOM container change event arguments.
    /// </summary>
    public class IOMContainerChangeEventArg : CancelEventArgs
    {
        /// <summary>
        /// Gets Added row id.
        /// </summary>
        public IO_ModuleId Id { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOMContainerChangeEventArg"/> class.
        /// </summary>
        /// <param name="id">Added IO_ModuleId.</param>
        public IOMContainerChangeEventArg(IO_ModuleId id)
        {
            // Id may be null. The container's AddRow then generates a fresh id. Cancel starts
            // false and is set when check-out is declined.
            this.Id = id;
        }
    }
}
