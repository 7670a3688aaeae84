/*
 * Two binding kinds, system and drawing sheet property, with the implicit values 0 and 1.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum BindingType
    {
        System,
        DrawingSheetProperty
    }
}
