/*
 * Changed-file record scoped to one station; it adds the station's SystemStationId and name to the
 * system project id from ISystemProjectChangedFileInfo.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public interface IStationChangedFileInfo : ISystemProjectChangedFileInfo, IChangedFileInfo
    {
        #region Property

        SystemStationId SystemStationId { get; }

        StationName StationName { get; }

        #endregion
    }
}
