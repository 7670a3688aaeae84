/*
 * Carries the rows added, modified and deleted by a container update, as three separate lists.
 */
using System.Collections.Generic;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    public class EngineeredContainerUpdatedEventArg : EventArgs
    {
        public IList<IRow> AddedRowList { get; private set; }
        public IList<IRow> ModifiedRowList { get; private set; }
        public IList<IRow> DeletedRowList { get; private set; }

        /// <summary>
        /// All three lists start empty rather than null, and their setters are private, so callers
        /// fill these same lists in place.
        /// </summary>
        public EngineeredContainerUpdatedEventArg() : base()
        {
            AddedRowList = new List<IRow>();
            ModifiedRowList = new List<IRow>();
            DeletedRowList = new List<IRow>();
        }
    }
}
