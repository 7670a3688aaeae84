using System.DirectoryServices;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account {

    /// <summary>
    /// This interface provides a common interface WindowsDirectoryServicesAccessor class in order.
    /// </summary>
    public interface IWindowsDirectoryServicesAccessor {

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <param name="account">input account.</param>
        /// <param name="type">DirectoryServiceAccessType.</param>
        /// <returns>Windows account information.</returns>
        IWindowsAccountInfo GetWindowsAccountInfo(string account, DirectoryServiceAccessType type);
    }
}
