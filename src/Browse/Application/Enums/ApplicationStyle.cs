/*
 * Whether an application is class-based or class-less.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Enums
{
    public enum ApplicationStyle
    {
        ClassBased,
        ClassLess
    }
}
