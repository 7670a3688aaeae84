/*
 * Identifies one communication data item as an IOSignalId. It can be built from another
 * IOSignalId's Guid, from a Guid, or from a Guid string.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// 通信データのIDクラス。
    /// </summary>
    [DataContract]
    public class CommunicationDataId : IOSignalId
    {
        public CommunicationDataId(IOSignalId id) : base(GetGuid(id))
        {
        }

        public CommunicationDataId(Guid id) : base(id)
        {
        }

        /// <summary>
        /// The string must be in a format System.Guid accepts; otherwise the Guid constructor
        /// throws before the base constructor runs.
        /// </summary>
        public CommunicationDataId(string id) : base(new System.Guid(id))
        {
        }

        /// <summary>
        /// Static because it is evaluated inside the base constructor call, where instance members
        /// are not yet available.
        /// </summary>
        private static Guid GetGuid(IOSignalId id)
        {
            return id.Id;
        }
    }
}
