/*
 * Holds an IDefine output's project name and version, both as strings.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISCSIDefineOutputConfiguration
    {
        string ProjectName { get; }
        string Version { get; }
    }
}
