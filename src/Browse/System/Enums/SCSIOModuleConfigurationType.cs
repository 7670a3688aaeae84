/*
 * SCS IO module configuration kinds; None is zero, the enum default.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    public enum SCSIOModuleConfigurationType
    {
        None = 0,
        Normal = 1,
        Profinet = 2,
    }
}
