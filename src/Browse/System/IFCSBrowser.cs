/*
 * Browses one FCS station, obtained through IFCSGroupBrowser.GetStationBrowser and named by
 * StationName. Each getter returns one kind of content, such as bindings, IO module categories,
 * switches, messages, drawings or comm IOs. Sequence library info comes back as a collection
 * object.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface IFCSBrowser
    {
        StationName StationName { get; }
        IEnumerable<IFCSBindingInfo> GetBindings();
        IEnumerable<IFCSIOModuleCategory> GetIOModuleCategories();
        IEnumerable<IFCSSwitchInfo> GetSwitches();
        IEnumerable<IFCSMessageInfo> GetMessages();
        IEnumerable<IFCSDrawingInfo> GetDrawings();
        IEnumerable<IFCSCommIOInfo> GetCommIOs();
        ISequenceLibraryInfoCollection GetSequenceLibraryInfo();
    }
}
