/*
 * Account details read from directory services for a named account. The lookup type decides
 * whether built-in accounts are allowed or the computer name is ignored.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account
{
    public interface IWindowsAccountInfo
    {
        AccountType AccountType { get; }
        ServiceEnviromentType EnviromentType { get; }
        AccountCategory Category { get; }

        string DisplayName { get; }
        string Description { get; }
    }

    public interface IWindowsDirectoryServicesAccessor
    {
        /// <summary>
        /// Takes one DirectoryServiceAccessType value, not a combination.
        /// </summary>
        IWindowsAccountInfo GetWindowsAccountInfo(string account, DirectoryServiceAccessType type);
    }

    public enum ServiceEnviromentType
    {
        ActiveDirectory,
        WorkGroup,
        Undefined
    }
}
