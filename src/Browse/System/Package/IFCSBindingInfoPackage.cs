/*
 * Pairs the FCS system binding cache with the drawing sheet property cache, the two cache types
 * taken by the content creator's binding methods.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Package
{
    public interface IFCSBindingInfoPackage
    {
        #region Property

        IFCSSystemBindingInfoCache FCSSystemBinding { get; }
        IFCSDrawingSheetPropertyInfoCache FCSDrawingSheetProperty { get; }

        #endregion
    }
}
