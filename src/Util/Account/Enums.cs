/*
 * Enumerations that class a Windows account by category and type, and set options for a directory
 * lookup.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account
{
    public enum AccountCategory
    {
        User,
        Group,
        Undefined
    }

    public enum AccountType
    {
        Domain,
        Local,
        Undefined
    }

    public enum DirectoryServiceAccessType
    {
        AllowBuiltInAccount,
        IgnoreComputerName
    }
}
