/*
 * Single entry point that hands out one browse service per area, so callers reach common, class,
 * application, system, modpack, document, relation and access control browsing through one object.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// それぞれのブラウズのServiceをアクセッサで返す窓口
    /// </summary>
    public interface IBrowseServiceAccessor
    {
        ICommonBrowseService Common { get; }

        IClassBrowseService Class { get; }

        IApplicationBrowseService Application { get; }

        ISystemBrowseService System { get; }

        IModpackBrowseService Modpack { get; }

        IDocumentBrowseService Document { get; }

        /// <summary>
        /// Relation and AccessControl have no change set in IChangedFileSetGroup, which covers only
        /// the other six areas.
        /// </summary>
        IRelationBrowseService Relation { get; }

        IAccessControlService AccessControl { get; }
    }


}
