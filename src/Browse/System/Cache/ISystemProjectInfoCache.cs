/*
 * Cached VP system project record; Version and Attribute are writable, while every other member is
 * read-only. ExpandFIOForFFCSC is held as an integer.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface ISystemProjectInfoCache
    {
        #region プロパティ

        SystemProjectId Id { get; }
        SystemProjectName Name { get; }
        string Comment { get; }
        string LocationOfSystemProject { get; }
        string Version { get; set; }
        ProjectAttributes Attribute { get; set; }
        int ExpandFIOForFFCSC { get; }
        #endregion
    }
}
