/*
 * Bit flags for the list kinds IsLatest checks. Members can be combined with OR; for example,
 * IOList | SafetyIOList is 1 + 4 = 5.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    [Flags]
    public enum LatestCheckTarget
    {
        None               = 0,
        IOList             = 1 << 0,
        CommDataList       = 1 << 1,
        SafetyIOList       = 1 << 2,
        SafetyCommDataList = 1 << 3,
    }
}
