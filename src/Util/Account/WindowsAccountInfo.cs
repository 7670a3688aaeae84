namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account {

    /// <summary>
    /// This class defines the generic windows account information.
    /// </summary>
    public class WindowsAccountInfo : IWindowsAccountInfo {

        /// <summary>
        /// AccountType.
        /// </summary>
        private AccountType accountType;

        /// <summary>
        /// ServiceEnviromentType.
        /// </summary>
        private ServiceEnviromentType enviromentType;

        /// <summary>
        /// AccountCategory.
        /// </summary>
        private AccountCategory category;

        /// <summary>
        /// DisplayName.
        /// </summary>
        private string displayName;

        /// <summary>
        /// Description.
        /// </summary>
        private string description;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsAccountInfo"/> class.
        /// </summary>
        /// <param name="aType">AccountType.</param>
        /// <param name="envType">ServiceEnviromentType.</param>
        /// <param name="aCategory">AccountCategory.</param>
        /// <param name="sDisplayName">DisplayName.</param>
        /// <param name="sDescription">Description.</param>
        public WindowsAccountInfo(AccountType aType, ServiceEnviromentType envType, AccountCategory aCategory, 
                                  string sDisplayName, string sDescription) {

            // The instance is immutable after construction; the getters below only return these
            // fields, and display name and description may be null when the account is undefined
            // or was resolved without a directory lookup.
            this.accountType = aType;
            this.enviromentType = envType;
            this.category = aCategory;
            this.displayName = sDisplayName;
            this.description = sDescription;
        }

        /// <summary>
        /// Gets a value indicating whether AccountType.
        /// </summary>
        public AccountType AccountType {
            // Returns Undefined when the account could not be resolved, which callers use to tell
            // a failed lookup from a found account.
            get { return this.accountType; } }

        /// <summary>
        /// Gets a value indicating whether ServiceEnviromentType.
        /// </summary>
        public ServiceEnviromentType EnviromentType {
            get { return this.enviromentType; } }

        /// <summary>
        /// Gets a value indicating whether AccountCategory.
        /// </summary>
        public AccountCategory Category {
            get { return this.category; } }

        /// <summary>
        /// Gets a value indicating whether DisplayName.
        /// </summary>
        public string DisplayName {
            // Null when the directory entry has no displayName value or the account was not looked
            // up.
            get { return this.displayName; } }

        /// <summary>
        /// Gets a value indicating whether Description.
        /// </summary>
        public string Description {
            get { return this.description; } }
    }
}
