/*
 * Identifies where a tag property comes from; None, first, is the default.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Enums
{
    public enum SourceType
    {
        None,
        ControlLogic,
        AlarmAttribute,
        ClassModuleProperty
    }
}
