namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account {

    /// <summary>
    /// This class defines account input information.
    /// </summary>
    public class AccountInputInfo {

        /// <summary>
        /// Gets or sets NETBIOS name of account.
        /// </summary>
        public string NetBiosName { get; set; }

        /// <summary>
        /// Gets or sets true if account contains NETBIOS.
        /// </summary>
        public bool IsNetBiosWith { get; set; }

        /// <summary>
        /// Gets or sets account name.
        /// </summary>
        public string AccountName { get; set; }
    }
}
