/*
 * Describes one referring tag by its application module id and name, tag name and function block
 * id. Its properties are keyed by string.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IReferenceTagInfo
    {
        ApplicationModuleId ApplicationModuleId { get; }
        ApplicationModuleName ApplicationModuleName { get; }
        string TagName { get; }
        FunctionBlockId FunctionBlockId { get; }
        IDictionary<string, ITagProperty> TagProperties { get; }
    }
}
