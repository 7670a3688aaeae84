/*
 * Parameterless factory delegate that returns a value of type T.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
    public delegate T CreateInstanceDelegate<T>();
}
