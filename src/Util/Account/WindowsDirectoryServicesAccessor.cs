/*
 * Turns an account string, either a bare name or a NETBIOS name and a name joined by a backslash,
 * into a WindowsAccountInfo that says whether the account is local or domain and whether it is a
 * user or a group. GetWindowsAccountInfo first splits the input into the inputInfo field, then
 * asks WMI whether the machine is in a domain and stores the answer in envType, then branches on
 * envType and the access type. The branch leads to a local principal lookup, an LDAP search or a
 * fixed result. The two fields are instance state that each call overwrites, so both set steps
 * must run before any lookup, and concurrent calls on one instance would share them. Exceptions
 * inside the local and directory lookups are logged and become an Undefined result instead of
 * being thrown.
 */
using System;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.Management;
using System.Text;

using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Account {
    
    /// <summary>
    /// This class provides a access function of windows directory services.
    /// </summary>
    public class WindowsDirectoryServicesAccessor : IWindowsDirectoryServicesAccessor {

        /// <summary>
        /// DIRECTORY_SEARCH_USER.
        /// </summary>
        private const string DIRECTORY_SEARCH_USER = "(&(objectClass=user)(sAMAccountName={0}))";

        /// <summary>
        /// DIRECTORY_SEARCH_GROUP.
        /// </summary>
        private const string DIRECTORY_SEARCH_GROUP = "(&(objectClass=group)(sAMAccountName={0}))";

        /// <summary>
        /// DIRECTORY_PROPERTIES_ACCOUNT.
        /// </summary>
        private const string DIRECTORY_PROPERTIES_ACCOUNT = "SAMAccountName";
        
        /// <summary>
        /// DIRECTORY_PROPERTIES_DISPLAYNAME.
        /// </summary>
        private const string DIRECTORY_PROPERTIES_DISPLAYNAME = "displayName";

        /// <summary>
        /// DIRECTORY_PROPERTIES_DESCRIPTION.
        /// </summary>
        private const string DIRECTORY_PROPERTIES_DESCRIPTION = "description";

        /// <summary>
        /// logger.
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// account input information.
        /// </summary>
        private AccountInputInfo inputInfo;

        /// <summary>
        /// service enviroment type.
        /// </summary>
        private ServiceEnviromentType envType;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsDirectoryServicesAccessor"/> class.
        /// </summary>
        public WindowsDirectoryServicesAccessor() {
            // The logger is taken per instance and is used only to record warnings from the two
            // lookup methods.
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <param name="account">input account.</param>
        /// <param name="type">DirectoryServiceAccessType.</param>
        /// <returns>Windows account information.</returns>
        public IWindowsAccountInfo GetWindowsAccountInfo(string account, DirectoryServiceAccessType type) {

            // Order matters: the next two steps fill inputInfo and envType, which
            // CreateWindowsAccountInfo and every lookup read. Calling Create first would use the
            // previous call's values, or a null inputInfo on a new instance.
            this.SetAccountInfo(account);
            this.SetServiceEnviroment();
            return this.CreateWindowsAccountInfo(type);
        }

        /// <summary>
        /// Set account information.
        /// </summary>
        /// <param name="account">input account.</param>
        private void SetAccountInfo(string account) {
            
            // A new AccountInputInfo is built on each call, so nothing from the previous account
            // survives. The account must not be null, because Contains is called on it directly.
            this.inputInfo = new AccountInputInfo();

            if (account.Contains("\\")) {

                this.inputInfo.IsNetBiosWith = true;
                // Splits on every backslash. For example, "CORP\alice" gives NetBiosName "CORP"
                // and AccountName "alice". With two backslashes, as in "A\b\c", only the first two
                // pieces are kept, so AccountName is "b". A leading backslash, as in "\alice",
                // gives an empty NetBiosName.
                var splitString = account.Split(new char[] { '\\' });
                this.inputInfo.NetBiosName = splitString[0];
                this.inputInfo.AccountName = splitString[1];

            } else {

                // A bare name is kept whole, and the empty NetBiosName with a false flag marks it
                // as unqualified for the branch methods.
                this.inputInfo.IsNetBiosWith = false;
                this.inputInfo.NetBiosName = string.Empty;
                this.inputInfo.AccountName = account;
            }
        }

        /// <summary>
        /// Set service enviroment.
        /// </summary>
        private void SetServiceEnviroment() {

            // Connects to the cimv2 WMI namespace of the local machine by its own name. A failure
            // to connect or query is not caught here and propagates out of GetWindowsAccountInfo.
            var scope = new ManagementScope(@"\\" + Environment.MachineName + @"\root\cimv2");
            scope.Connect();

            var query = new ObjectQuery("SELECT * FROM Win32_ComputerSystem");
            using (var searcher = new ManagementObjectSearcher(scope, query)) {

                using (var collection = searcher.Get()) {

                    foreach (ManagementObject management in collection) {

                        // Only the first Win32_ComputerSystem instance decides: PartOfDomain true
                        // gives ActiveDirectory, false gives WorkGroup, and both branches return
                        // at once.
                        if ((bool)management.GetPropertyValue("PartOfDomain")) {

                            this.envType = ServiceEnviromentType.ActiveDirectory;
                            return;

                        } else {

                            this.envType = ServiceEnviromentType.WorkGroup;
                            return;
                        }
                    }
                }
            }

            // Reached only when the query yields no instance. Undefined makes
            // CreateWindowsAccountInfo return the undefined result whatever the access type.
            this.envType = ServiceEnviromentType.Undefined;
            return;
        }

        /// <summary>
        /// Create windows account information.
        /// </summary>
        /// <param name="stype">DirectoryServiceAccessType.</param>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo CreateWindowsAccountInfo(DirectoryServiceAccessType stype) {

            // Each environment has its own rules for qualified and unqualified names, so dispatch
            // happens here after envType is known.
            if (ServiceEnviromentType.ActiveDirectory == this.envType) {

                return this.ActiveDirectoryServiceEnviromentType(stype);

            } else if (ServiceEnviromentType.WorkGroup == this.envType) {

                return this.WorkGroupServiceEnviromentType(stype);

            } else {

                return this.UndefinedAccountTypeWindowsAccountInfo();
            }
        }

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <param name="stype">DirectoryServiceAccessType.</param>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo ActiveDirectoryServiceEnviromentType(DirectoryServiceAccessType stype) {

            // In a domain, a qualified name is searched in the directory, and its NETBIOS part is
            // used as the LDAP path.
            if (this.inputInfo.IsNetBiosWith) {      

                var adwinInfo = this.GetActiveDirectoryWindowsAccountInfo();

                // Undefined comes back when nothing matched, when the account name check failed or
                // when the search threw. With AllowBuiltInAccount, any of these is reported as
                // Local with no category, display name or description.
                if (AccountType.Undefined == adwinInfo.AccountType &&
                    DirectoryServiceAccessType.AllowBuiltInAccount == stype) {

                    //now , builtin account is currnet adminitrator
                    return new WindowsAccountInfo(AccountType.Local,
                                                  this.envType,
                                                  AccountCategory.Undefined,
                                                  null,
                                                  null);

                } else {

                    return adwinInfo;
                }

            } else if (DirectoryServiceAccessType.IgnoreComputerName == stype) {

                // An unqualified name in a domain is looked up on the local machine only when the
                // caller passes IgnoreComputerName, and is otherwise reported as undefined.
                return this.GetLocalMachineWindowsAccountInfo();

            } else {

                return this.UndefinedAccountTypeWindowsAccountInfo();
            }
        }

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <param name="stype">DirectoryServiceAccessType.</param>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo WorkGroupServiceEnviromentType(DirectoryServiceAccessType stype) {
            
            // In a workgroup, a qualified name is never looked up. With AllowBuiltInAccount it
            // becomes Local with no category, and otherwise it is undefined. For example, "PC\bob"
            // with IgnoreComputerName is undefined, while "bob" with IgnoreComputerName goes to
            // the local lookup.
            if (this.inputInfo.IsNetBiosWith && DirectoryServiceAccessType.AllowBuiltInAccount == stype) {

                //now , builtin account is currnet adminitrator
                return new WindowsAccountInfo(AccountType.Local,
                                              this.envType,
                                              AccountCategory.Undefined,
                                              null,
                                              null);

            } else if (!this.inputInfo.IsNetBiosWith && DirectoryServiceAccessType.IgnoreComputerName == stype) {
                
                return this.GetLocalMachineWindowsAccountInfo();

            } else {

                return this.UndefinedAccountTypeWindowsAccountInfo();
            }
        }

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo GetLocalMachineWindowsAccountInfo() {

            try {

                // The machine store of this computer is searched by SAM account name. Users are
                // tried before groups, so when a user and a group share a name, the user is
                // returned.
                using (var principalContext = new PrincipalContext(ContextType.Machine, Environment.MachineName)) {

                    var userPrincipal = UserPrincipal.FindByIdentity(principalContext,
                                                                     IdentityType.SamAccountName,
                                                                     this.inputInfo.AccountName);

                    if (userPrincipal != null) {

                        return new WindowsAccountInfo(AccountType.Local,
                                                      this.envType,
                                                      AccountCategory.User,
                                                      userPrincipal.DisplayName,
                                                      userPrincipal.Description);
                    }

                    // Groups are tried only after the user search returned null.
                    var gpPrincipal = GroupPrincipal.FindByIdentity(principalContext,
                                                                    IdentityType.SamAccountName,
                                                                    this.inputInfo.AccountName);

                    if (gpPrincipal != null) {

                        return new WindowsAccountInfo(AccountType.Local,
                                                      this.envType,
                                                      AccountCategory.Group,
                                                      gpPrincipal.DisplayName,
                                                      gpPrincipal.Description);
                    }

                    // Neither a user nor a group matched, so the account is reported as undefined,
                    // but still with the current envType.
                    return this.UndefinedAccountTypeWindowsAccountInfo();
                }

            } catch (Exception ex) {

                // Any exception from opening the store or searching it is logged as a warning and
                // turned into the undefined result, so callers always get an object.
                this.logger.Warn("Failed to get account information from local machine.", ex);
                return this.UndefinedAccountTypeWindowsAccountInfo();
            }
        }

        /// <summary>
        /// Get windows account information.
        /// </summary>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo GetActiveDirectoryWindowsAccountInfo() {

            var ldapPath = "LDAP://" + this.inputInfo.NetBiosName;

            try {

                using (var directryEntry = new DirectoryEntry(ldapPath)) {
                
                    using (var dirSearcher = new DirectorySearcher(directryEntry)) {

                        // Subtree scope searches the whole tree below the bound entry, not just
                        // its direct children.
                        dirSearcher.SearchScope = SearchScope.Subtree;
                        // The properties are added once before both searches. The same searcher is
                        // reused for the group search, which only replaces the filter.
                        this.SetPropertiesToLoad(dirSearcher);

                        // Users are searched first. If a user result's SAMAccountName differs from
                        // the input, the method returns undefined at once and does not try the
                        // group search.
                        var searchResult = this.SearchActiveDirectoryUser(dirSearcher);
                        if (searchResult != null) {

                            if (false == this.CheckSearchResultAccountName(searchResult)) {

                                return this.UndefinedAccountTypeWindowsAccountInfo();
                            }

                            return new WindowsAccountInfo(AccountType.Domain,
                                                          this.envType,
                                                          AccountCategory.User,
                                                          WindowsDirectoryServicesAccessor.GetPropertiesDisplayName(searchResult),
                                                          WindowsDirectoryServicesAccessor.GetPropertiesDescription(searchResult));
                        }

                        // Reached only when no user matched. The group filter overwrites the user
                        // filter on the shared searcher.
                        searchResult = this.SearchActiveDirectoryGroup(dirSearcher);
                        if (searchResult != null) {

                            if (false == this.CheckSearchResultAccountName(searchResult)) {

                                return this.UndefinedAccountTypeWindowsAccountInfo();
                            }

                            return new WindowsAccountInfo(AccountType.Domain,
                                                          this.envType,
                                                          AccountCategory.Group,
                                                          WindowsDirectoryServicesAccessor.GetPropertiesDisplayName(searchResult),
                                                          WindowsDirectoryServicesAccessor.GetPropertiesDescription(searchResult));
                        }

                        // Neither search found an entry under the path.
                        return this.UndefinedAccountTypeWindowsAccountInfo();
                    }
                }

            } catch (Exception ex) {

                // Binding or search failures, such as an unreachable path, are logged as a warning
                // and returned as undefined instead of being thrown.
                this.logger.Warn("Failed to get account information from active directory.", ex);
                return this.UndefinedAccountTypeWindowsAccountInfo();
            }
        }

        /// <summary>
        /// Create undefined account type of windows account information.
        /// </summary>
        /// <returns>Windows account information.</returns>
        private WindowsAccountInfo UndefinedAccountTypeWindowsAccountInfo() {

            // envType is still filled in on an undefined result, so a caller can tell in which
            // environment the lookup failed.
            return new WindowsAccountInfo(AccountType.Undefined,
                                          this.envType,
                                          AccountCategory.Undefined,
                                          null,
                                          null);
        }

        /// <summary>
        /// Search user in active directory.
        /// </summary>
        /// <param name="dirSearcher">DirectorySearcher.</param>
        /// <returns>Search result.</returns>
        private SearchResult SearchActiveDirectoryUser(DirectorySearcher dirSearcher) {

            // The name is escaped before it is placed into the filter, so characters such as * or
            // ( cannot change the filter's structure. For example, "a*b" becomes "a\2ab".
            dirSearcher.Filter = string.Format(CultureInfo.CurrentCulture, DIRECTORY_SEARCH_USER, EscapeLdapFilterValue(this.inputInfo.AccountName));

            // Only the first of several matching entries is used, and none found gives null.
            using (var resultCollection = dirSearcher.FindAll()) {

                if ((resultCollection == null) ||
                    (resultCollection.Count == 0)) {

                    return null;

                } else {

                    return resultCollection[0];
                }
            }
        }

        /// <summary>
        /// Search group in active directory.
        /// </summary>
        /// <param name="dirSearcher">DirectorySearcher.</param>
        /// <returns>Search result.</returns>
        private SearchResult SearchActiveDirectoryGroup(DirectorySearcher dirSearcher) {

            // Same as the user search but restricted to group objects. The name is escaped in the
            // same way.
            dirSearcher.Filter = string.Format(CultureInfo.CurrentCulture, DIRECTORY_SEARCH_GROUP, EscapeLdapFilterValue(this.inputInfo.AccountName));

            using (var resultCollection = dirSearcher.FindAll()) {

                if ((resultCollection == null) ||
                    (resultCollection.Count == 0)) {

                    return null;

                } else {

                    return resultCollection[0];
                }
            }
        }

        /// <summary>
        /// Escape special characters of a value used in a LDAP search filter.
        /// </summary>
        /// <param name="value">value.</param>
        /// <returns>escaped value.</returns>
        private static string EscapeLdapFilterValue(string value) {

            // A null value passes through as null.
            if (value == null) {

                return null;
            }

            // Each special character is replaced by a backslash and its two-digit hex code, and
            // other characters are copied unchanged. For example, "(x)" becomes "\28x\29", and a
            // backslash becomes "\5c" so it is not read as the start of an escape.
            var builder = new StringBuilder();
            foreach (var ch in value) {

                switch (ch) {
                    case '\\': builder.Append(@"\5c"); break;
                    case '*': builder.Append(@"\2a"); break;
                    case '(': builder.Append(@"\28"); break;
                    case ')': builder.Append(@"\29"); break;
                    case '\0': builder.Append(@"\00"); break;
                    default: builder.Append(ch); break;
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Set properties to load.
        /// </summary>
        /// <param name="dirSearcher">DirectorySearcher.</param>
        private void SetPropertiesToLoad(DirectorySearcher dirSearcher) {

            // displayName and description feed the result, and SAMAccountName is loaded so that
            // CheckSearchResultAccountName can compare it with the input.
            dirSearcher.PropertiesToLoad.Add(DIRECTORY_PROPERTIES_DISPLAYNAME);
            dirSearcher.PropertiesToLoad.Add(DIRECTORY_PROPERTIES_DESCRIPTION);
            dirSearcher.PropertiesToLoad.Add(DIRECTORY_PROPERTIES_ACCOUNT);
        }

        /// <summary>
        /// Check search result of account name.
        /// </summary>
        /// <param name="searchResult">Search result.</param>
        /// <returns>Result.</returns>
        private bool CheckSearchResultAccountName(SearchResult searchResult) {

            // The comparison is ordinal and ignores case. If the entry has no SAMAccountName, the
            // helper returns null, Equals returns false, and the caller reports undefined.
            if (this.inputInfo.AccountName.Equals(GetPropertiesSamAccountName(searchResult),
                                                  System.StringComparison.OrdinalIgnoreCase)) {

                return true;

            } else {

                return false;
            }
        }

        /// <summary>
        /// Get proerties of sam account name.
        /// </summary>
        /// <param name="searchResult">Search result.</param>
        /// <returns>sam account name.</returns>
        private static string GetPropertiesSamAccountName(SearchResult searchResult) {

            // Only the first value is taken when the attribute holds several, and a missing value
            // yields null.
            if (searchResult.Properties[DIRECTORY_PROPERTIES_ACCOUNT].Count > 0) {

                return (string)searchResult.Properties[DIRECTORY_PROPERTIES_ACCOUNT][0];

            } else {

                return null;
            }
        }

        /// <summary>
        /// Get proerties of display name.
        /// </summary>
        /// <param name="searchResult">Search result.</param>
        /// <returns>display name.</returns>
        private static string GetPropertiesDisplayName(SearchResult searchResult) {

            // A missing displayName gives null, which is passed on unchanged as the result's
            // DisplayName.
            if (searchResult.Properties[DIRECTORY_PROPERTIES_DISPLAYNAME].Count > 0) {

                return (string)searchResult.Properties[DIRECTORY_PROPERTIES_DISPLAYNAME][0];

            } else {

                return null;
            }
        }

        /// <summary>
        /// Get proerties of description.
        /// </summary>
        /// <param name="searchResult">Search result.</param>
        /// <returns>description.</returns>
        private static string GetPropertiesDescription(SearchResult searchResult) {

            // A missing description gives null, which is passed on as the result's Description in
            // the same way.
            if (searchResult.Properties[DIRECTORY_PROPERTIES_DESCRIPTION].Count > 0) {

                return (string)searchResult.Properties[DIRECTORY_PROPERTIES_DESCRIPTION][0];

            } else {

                return null;
            }
        }
    }
}
