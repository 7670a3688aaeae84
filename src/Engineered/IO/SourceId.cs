/*
 * Wraps a Guid as a data-contract source identifier by passing it to GuidBase.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    [DataContract]
    public class SourceId : GuidBase
    {
        public SourceId( Guid sourceId ) : base ( sourceId )
        {

        }
    }
}
