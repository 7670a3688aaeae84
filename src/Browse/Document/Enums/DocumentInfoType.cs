/*
 * Lists the two document info kinds; FDS, being first, is the enum's default value.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Enums
{
    public enum DocumentInfoType
    {
        FDS,
        Template,
    }
}
