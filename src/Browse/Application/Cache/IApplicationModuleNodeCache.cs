/*
 * Cached form of an application module node, holding the data the creator turns into an
 * IApplicationModuleNode.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    public interface IApplicationModuleNodeCache
    {
        ApplicationModuleName FullName { get; set; }
        ApplicationStyle Style { get; }
        /// <summary>
        /// Keyed by Rpr, whereas IApplicationModuleNode.GenerationStatuses is keyed by Urp.
        /// </summary>
        IDictionary<Rpr, string> GenerationStatuses { get; }
        bool IsBounden { get; set; }
        /// <summary>
        /// Attachment and narrative file names have no counterpart on IApplicationModuleNode.
        /// </summary>
        IList<string> AttachmentFileNames { get; }
        IList<string> NarrativeFileNames { get; }
        ApplicationModuleMeta Meta { get; }
        ChangeSetId ChangeSetId { get; }
        ControlLogicInfo ControlLogic { get; }
    }

}
