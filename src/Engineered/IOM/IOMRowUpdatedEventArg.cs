/*
 * Carries the IO_ModuleId keys of updated rows to event handlers; the list is kept as passed, not
 * copied.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// Event arg for iom container.
    /// </summary>
    public class IOMRowUpdatedEventArg
    {
        public IList<IO_ModuleId> RowKeys { get; set; }

        public IOMRowUpdatedEventArg(IList<IO_ModuleId> rowKeys)
        {
            RowKeys = rowKeys;
        }
    }
}
