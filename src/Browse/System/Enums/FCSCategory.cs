/*
 * FCS content categories with explicit values 0 to 7, so reordering the members does not change
 * their numbers.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum FCSCategory
    {
        Common                  = 0,
        SystemBinding           = 1,
        CommunicationDefinition = 2,
        DrawingSheetProperty    = 3,
        IOModule                = 4,
        Switch                  = 5,
        Message                 = 6,
        Drawing                 = 7
    }
}
