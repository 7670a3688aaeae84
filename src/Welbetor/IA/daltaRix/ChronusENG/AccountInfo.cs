using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// Names a user account, as "DOMAIN\user".
    /// </summary>
    /// <remarks>
    /// This class is immutable. Two instances are equal when their Account values are, ignoring case as Windows
    /// account names do.
    /// </remarks>
    [Serializable]
    [DataContract]
    public class AccountInfo : IEquatable<AccountInfo>
    {
        [DataMember(Name = "account")]
        private string account;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInfo"/> class.
        /// </summary>
        /// <param name="account">The account name; null where none is known.</param>
        public AccountInfo(string account)
        {
            this.account = account;
        }

        /// <summary>
        /// Gets the account name.
        /// </summary>
        public string Account
        {
            get { return this.account; }
        }

        /// <summary>
        /// Determines whether the other instance has the same Account.
        /// </summary>
        public bool Equals(AccountInfo other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return string.Equals(this.account, other.account, StringComparison.OrdinalIgnoreCase);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as AccountInfo);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return this.account == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.account);
        }

        /// <summary>
        /// Returns the Account as text.
        /// </summary>
        public override string ToString()
        {
            return this.account;
        }
    }
}
