/*
 * Changed-file record that adds the owning system project id to the base IChangedFileInfo.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.ChangedFile;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public interface ISystemProjectChangedFileInfo : IChangedFileInfo
    {
        #region Property

        SystemProjectId SystemProjectId { get; }

        #endregion
    }
}
