/*
 * Cached SCS IO module entry: its name, a definition file that can be replaced, generation
 * statuses keyed by Rpr, and attachment paths.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISCSIOModuleInfoCache
    {
        #region Property

        string Name { get; }

        IOModuleDefinitionFile IOModuleDefinitionFile { get; set; }

        IDictionary<Rpr, string> GenerationStatuses { get; }
        /// <summary>
        /// Configuration type is an id and name pair, not a raw enum value.
        /// </summary>
        EnumIdNamePair ConfigurationType { get; }
        IEnumerable<Rpr> AttachmentFilePaths { get; }

        #endregion
    }
}
