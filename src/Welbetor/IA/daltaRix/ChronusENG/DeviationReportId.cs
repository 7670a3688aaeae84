/*
 * Typed identifier for deviation reports; the constructor passes its Guid unchanged to the
 * GuidBase constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a deviation report.
    /// </summary>
    [DataContract]
    public class DeviationReportId : GuidBase
    {
        public DeviationReportId(Guid id)
            : base(id)
        {
        }
    }
}
