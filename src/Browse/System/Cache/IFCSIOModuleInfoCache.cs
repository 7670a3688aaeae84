/*
 * Cached FCS IO module entry with two names, a definition file that can be replaced, and
 * generation statuses keyed by Rpr.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSIOModuleInfoCache
    {
        #region Property

        string Name { get; }
        string IoName { get; }

        IOModuleDefinitionFile IOModuleDefFile { get; set; }

        IDictionary<Rpr, string> GenerationStatuses { get; }
        /// <summary>
        /// Configuration type is an id and name pair, not a raw enum value.
        /// </summary>
        EnumIdNamePair ConfigurationType { get; }
        IEnumerable<Rpr> AttachmentFilePaths { get; }

        #endregion
    }
}
