namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account {

    /// <summary>
    /// This interface defines the generic windows account information.
    /// </summary>
    public interface IWindowsAccountInfo {

        /// <summary>
        /// Account type.
        /// </summary>
        AccountType AccountType { get; }

        /// <summary>
        /// Service enviroment type.
        /// </summary>
        ServiceEnviromentType EnviromentType { get; }

        /// <summary>
        /// Account category.
        /// </summary>
        AccountCategory Category { get; }

        /// <summary>
        /// Display name.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }
    }
}
