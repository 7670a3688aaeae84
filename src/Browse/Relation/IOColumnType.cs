/*
 * Names the IO columns that key an instantiation entry's IOParameters, from Source through
 * ClassIoTag; Source, first, is the default.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public enum IOColumnType
    {
        Source,
        PIDSheet,
        Comment,
        IOType,
        LoopName,
        Area,
        CENTUMProject,
        DCSTag,
        FCS,
        TagComment,
        ApmPath,
        ModuleGroup,
        GroupClassModule,
        GroupApmModule,
        ApmName,
        ClassName,
        ClassIoTag,
    }
}
