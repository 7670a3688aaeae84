/*
 * A graphic sheet identified by name and id, exposing the graphic objects it contains.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// グラフィックシートを示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IGraphicSheet
    {
        /// <summary>
        /// Name and Id are get-only, so callers cannot change a sheet's identity.
        /// </summary>
        GraphicSheetName Name
        {
            get;
        }

        GraphicSheetId Id
        {
            get;
        }

        /// <summary>
        /// グラフィック要素を返却します．
        /// </summary>
        /// <value>グラフィック要素</value>
        IList<IGraphicObject> GraphicObjects {
            get;
        }
    }
}
