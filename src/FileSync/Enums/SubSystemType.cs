/*
 * Subsystem kinds that a sync location can be registered for.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.FileSync.Enums
{
    public enum SubSystemType
    {
        None = 0,

        VP = 1,

        RS = 2,
    }
}
