/*
 * System project kinds, VP as 0 and RS as 1, passed to GetGenerationStatusFilesOfStation.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum SystemProjectType
    {
        VP = 0,
        RS = 1
    }
}
