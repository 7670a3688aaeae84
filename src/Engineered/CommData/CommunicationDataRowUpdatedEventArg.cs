/*
 * Carries the ids of the communication data rows an update touched, both as CommunicationDataId
 * and as a list typed IOSignalId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    public class CommunicationDataRowUpdatedEventArg : EventArgs
    {
        /// <summary>
        /// The list is stored as given, not copied. RowKeys_ builds a new list of the same ids on
        /// each access, so changes made to it do not reach RowKeys.
        /// </summary>
        public IList<CommunicationDataId> RowKeys { get; private set; }

        public CommunicationDataRowUpdatedEventArg(IList<CommunicationDataId> rowKeys)
        {
            this.RowKeys = rowKeys;
        }

        /// <summary>
        /// 仕様漏れのメソッドを置いているだけ。
        /// </summary>
        public IList<IOSignalId> RowKeys_ => this.RowKeys.Select(id => (IOSignalId)id).ToList();
    }
}
