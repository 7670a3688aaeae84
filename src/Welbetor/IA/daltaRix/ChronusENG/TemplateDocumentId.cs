/*
 * Typed Guid id for a template document, built on GuidBase and marked for data-contract
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Identifies a template document.
    /// </summary>
    [DataContract]
    public class TemplateDocumentId : GuidBase
    {
        public TemplateDocumentId(Guid id)
            : base(id)
        {
        }
    }
}
