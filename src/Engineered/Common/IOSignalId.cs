/*
 * Typed Guid identifier built on GuidBase and serializable as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    [DataContract]
    public class IOSignalId : GuidBase
    {
        public IOSignalId(Guid id) : base(id)
        {
        }
    }
}
