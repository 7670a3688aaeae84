/*
 * One row of the instantiation list. It gives the PID tag, the original class and group class
 * modules by name and id, the application and group application module names, the IO tag on both
 * the class module and IO list sides, and the logical group. IOParameters maps IOColumnType
 * columns to text, while UserDefinitionColumns uses integer keys.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public interface IInstantiationEntry
    {
        string PIDTag { get; }
        ClassModuleName OriginalClass { get; }
        ApplicationModuleName Application { get; }
        IOTagName IOTagInClassModule { get; }
        IOTagName IOTagInIOList { get; }
        LogicalGroupName LogicalGroupName { get; }
        IDictionary<IOColumnType, string> IOParameters { get; }
        IDictionary<int, string> UserDefinitionColumns { get; }

        ClassModuleId OriginalClassModuleId { get; }
        GroupClassModuleName OriginalGroupClassModuleName { get; }
        GroupClassModuleId OriginalGroupClassModuleId { get; }
        GroupApplicationModuleName GroupApplicationModuleName { get; }
    }
}
