using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    /// <summary>
    /// CIList type.
    /// </summary>
    [Flags]
    public enum CIListType
    {
        /// <summary>Not specified.</summary>
        None = 0,

        /// <summary>System CIList.</summary>
        System = 1 << 0,

        /// <summary>Field CIList. Gets from VP.ICIListUrpSet.CIListTblAssemblyFile under system project folder..</summary>
        Field  = 1 << 1
    }
}
