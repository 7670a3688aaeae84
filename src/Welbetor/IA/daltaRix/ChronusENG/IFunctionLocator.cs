/*
 * Declares registering, checking and type-parameter lookup of functions.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    public interface IFunctionLocator
    {
        void Register<T>(T function);
        bool HasFunction<T>(T function);

        T LookUp<T>();
    }
}
