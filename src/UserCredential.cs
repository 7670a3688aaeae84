/*
 * Holds a user name, password and domain fixed at construction and exposes them read-only; the
 * domain and user name also form an account identity path.
 */
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public class UserCredential
    {
        string domain = string.Empty;

        string userName = string.Empty;

        string password = string.Empty;

        public UserCredential(string userName, string password, string domain = null)
        {
            // A null or empty domain falls back to the local machine name, so on a machine named
            // HOST the domain becomes HOST.
            if(string.IsNullOrEmpty(domain))
            {
                this.domain = System.Environment.MachineName;
            }
            else
            {
                this.domain = domain;
            }
            this.userName = userName;
            this.password = password;
        }

        public string Domain
        {
            get
            {
                return this.domain;
            }
        }
        
        public string UserName
        {
            get
            {
                return this.userName;
            }
        }

        public string Password
        {
            get
            {
                return this.password;
            }
        }

        public AccountInfo CreateAccountInfo()
        {
            // On Windows, domain CORP and user ann combine to CORP\ann.
            return new AccountInfo(Path.Combine(this.domain , this.userName));
        }
    }
}
