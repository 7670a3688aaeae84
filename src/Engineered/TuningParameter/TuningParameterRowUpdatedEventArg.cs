/*
 * Event arguments carrying a list of tuning parameter IDs, stored by reference exactly as passed,
 * including null.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    public class TuningParameterRowUpdatedEventArg : EventArgs
    {
        public IList<TuningParameterId> RowKeys { get; private set; }

        public TuningParameterRowUpdatedEventArg(IList<TuningParameterId> rowKeys)
        {
            this.RowKeys = rowKeys;
        }
    }
}
