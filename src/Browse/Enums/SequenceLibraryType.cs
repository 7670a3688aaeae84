/*
 * Classifies sequence libraries into three kinds; None, being first, is the default value.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums
{
    public enum SequenceLibraryType
    {
        None,
        SebolUserFunction,
        SfcSequence,
        UnitProcedure
    }
}
