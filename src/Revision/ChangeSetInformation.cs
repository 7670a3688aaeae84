using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines the information on a revision.
    /// </summary>
    public class ChangeSetInformation
    {
        #region Fields

        /// <summary>
        /// This field is filled straight from the constructor argument, or built lazily from
        /// ChangeItems the first time the Changes property is read.
        /// </summary>
        [Obsolete("Please use ChangeItems", false)]
        private IDictionary<Urp, ChangeActionType> changes;

        /// <summary>
        /// Set by the obsolete constructor; otherwise built lazily on first read and null until then.
        /// </summary>
        private IDictionary<Urp, IChangeItem> urp2changeItem;

        private readonly IDictionary<Rpr, IChangeItem> relativePath2changeItem;

        /// <summary>
        /// Only set by the internal constructor and not checked there. ChangeItems uses it when it
        /// builds its dictionary, so it must not be null.
        /// </summary>
        private readonly IUrpCreator urpCreator;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets identifier of a ChangeSet.
        /// </summary>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// Gets the author of a commit.
        /// </summary>
        public string Author { get; private set; }

        /// <summary>
        /// Gets the commited (committed) time.
        /// </summary>
        public DateTime CommittedTime { get; private set; }

        /// <summary>
        /// Gets urp and change action type in commit item.
        /// This is just for compatiblity with old code.
        /// </summary>
        [Obsolete("Please use ChangeItems", false)]
        public IDictionary<Urp, ChangeActionType> Changes
        {
            get
            {
                if (this.changes == null)
                {
                    // Built once and cached. Later changes to ChangeItems do not show up in this
                    // dictionary.
                    this.changes = this.ChangeItems.ToDictionary(x => x.Key, x => x.Value.Action);
                }

                return this.changes;
            }
        }

        /// <summary>
        /// Gets urp &amp; change item in commit item.
        /// </summary>
        public IDictionary<Urp, IChangeItem> ChangeItems
        {
            get 
            {
                if (this.urp2changeItem == null)
                {
                    // Uses urpCreator. The obsolete constructor fills this dictionary itself, so it
                    // is never built here for such objects. ToDictionary also throws if two relative
                    // paths map to equal Urp values.
                    this.urp2changeItem =
                        this.relativePath2changeItem.ToDictionary(
                            kvp => this.urpCreator.CreateUrp(kvp.Key.RelativePath),
                            kvp => kvp.Value);
                }

                return this.urp2changeItem;
            }
        }

        /// <summary>
        /// Additional change set information.
        /// </summary>
        public AdditionalChangeSetInformation AdditionalChangeSetInformation { get; private set; }


        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes an instanc of the ChangeSetInformation calss.
        /// </summary>
        /// <param name="changeSetId">Identifier of a ChangeSet.</param>
        /// <param name="author">The author of a commit.</param>
        /// <param name="commitedTime">The commited (committed) time.</param>
        /// <param name="changes">The dictionary table of Urp and change action type.</param>
        /// <param name="additionalChangeSetInformation">The additional real setting information.</param>
        [Obsolete("Please use another constructor", false)]
        public ChangeSetInformation(
            ChangeSetId changeSetId,
            string author,
            DateTime commitedTime,
            IDictionary<Urp, ChangeActionType> changes,
            AdditionalChangeSetInformation additionalChangeSetInformation)
        {
            this.ChangeSetId = changeSetId;

            this.Author = author;

            this.CommittedTime = commitedTime;

            // Check changes.
            ArgumentChecker.CheckNull(changes, "changes");
            this.changes = changes;

            // Change items made here always use NodeKind.Unknown with both flags false, because
            // the old dictionary only carries the action. ToDictionary throws if two Urp keys give
            // equal Rpr values.
            this.relativePath2changeItem = changes.ToDictionary(
                x => new Rpr(x.Key),
                x => (IChangeItem)new ChangeItem(false, false, NodeKind.Unknown, x.Value));
            this.urp2changeItem = changes.ToDictionary(
                x => x.Key,
                x => (IChangeItem)new ChangeItem(false, false, NodeKind.Unknown, x.Value));

            // Check additionalChangeSetInformation.
            if (additionalChangeSetInformation == null)
            {
                throw new ArgumentNullException("additionalChangeSetInformation");
            }

            // Set additionalChangeSetInformation.
            this.AdditionalChangeSetInformation = additionalChangeSetInformation;
        }
        

        /// <summary>
        /// Author and urpCreator are not checked. The dictionary passed in is stored without a
        /// copy.
        /// </summary>
        internal ChangeSetInformation(
            ChangeSetId changeSetId,
            string author,
            DateTime commitedTime,
            IDictionary<Rpr, IChangeItem> changeItems,
            AdditionalChangeSetInformation additionalChangeSetInformation,
            IUrpCreator urpCreator)
        {
            ArgumentChecker.CheckNull(changeSetId, "changeSetId");

            ArgumentChecker.CheckNull(changeItems, "changeItems");

            ArgumentChecker.CheckNull(additionalChangeSetInformation, "additionalChangeSetInformation");

            this.ChangeSetId = changeSetId;

            this.Author = author;

            this.CommittedTime = commitedTime;
            
            this.urp2changeItem = null;

            this.relativePath2changeItem = changeItems;

            this.urpCreator = urpCreator;

            this.AdditionalChangeSetInformation = additionalChangeSetInformation;
        }

        #endregion Constructors


        /// <summary>
        /// Guess if a revision has at least one of the path targets we requested or contains any paths underneath them.
        /// </summary>
        /// <param name="userSpecifiedTargets">Targeted search names.</param>
        /// <returns>If the revison has at least one of the paths we requested or contains any paths underneath them.</returns>
        internal bool ArePathsIncluded(IEnumerable<Urp> userSpecifiedTargets)
        {
            // At least one target is required. Count() walks the whole sequence, and the sequence
            // is walked again below, so a lazy source is evaluated more than once.
            ArgumentChecker.CheckValue(userSpecifiedTargets.Count() > 0, "userSpecifiedTargets");

            // If any target is the root, every revision counts as included, and the change items
            // are never looked at.
            if(!userSpecifiedTargets.All(x => !new Rpr(x).IsRoot))
            {
                return true;
            }

            // True when some changed path is the same as a target or lies beneath it.
            return userSpecifiedTargets.Any(
                userSpecifiedTarget =>

                    this.ChangeItems.Keys.Any(
                        rprOfChangeItem =>
                            new Rpr(rprOfChangeItem).IsSubentryOrSameOf(new Rpr(userSpecifiedTarget))));
        }
    }

    /// <summary>
    /// Provides manipulation functions for ChangeSetProperty.
    /// </summary>
    public static class ChangeSetPropertyHelper
    {
        /// <summary>
        /// It indicates the mode of working copy ID.
        /// </summary>
        public static readonly string WORKING_COPY_ID = "WorkingCopyId";

        /// <summary>
        /// It indicates the flag to maintain the lock status.
        /// </summary>
        public static readonly string KEEP_LOCKS = "KeepLocks";

        /// <summary>
        /// It indicates the flag to assume if it is a keep lock flag and implement the lock.
        /// </summary>
        public static readonly string AUTO_LOCK = "AutoLock";

        /// <summary>
        /// Modpack ID.
        /// </summary>
        public static readonly string MODPACK_ID = "ModpackId";

        /// <summary>
        /// Commit message.
        /// </summary>
        public static readonly string MESSAGE = "Message";

        /// <summary>
        /// Committing paths.
        /// </summary>
        public static readonly string COMMITTING_PATHS = "CommittingPaths";

        /// <summary>
        /// Computer name of committing computer.
        /// </summary>
        public static readonly string COMMITTING_COMPUTERNAME = "CommittingComuputerName";

        /// <summary>
        /// Timeout to wait for committing.
        /// </summary>
        public static readonly string COMMITTING_WAIT_TIMEOUT = "CommittingWaitTimeout";

        /// <summary>
        /// Label name.
        /// </summary>
        public static readonly string LABEL_NAME = "LabelName";

        /// <summary>
        /// Label description.
        /// </summary>
        public static readonly string LABEL_DESCRIPTION = "LabelDescription";

        /// <summary>
        /// Lable targets.
        /// </summary>
        public static readonly string LABEL_TARGETS = "LabelTargets";
        
        /// <summary>
        /// It is the name of the version property in the subversion.
        /// This is a key that is managed by subversion no matter how it is updated or not. (It is not rewritable by users.)
        /// </summary>
        public static readonly string SVN_DATETIME = "svn:date";

        public const string CHECKIN_MODE = "CheckInMode";

        public const string REVISION_COMMUNICATION_SERVICE_SESSIONID = "RevisionCommunicationServiceSessionId";

        public const string PRODUCT_VERSIONS = "ProductVersions";

        /// <summary>
        /// Delimiter sepecifying a path.
        /// </summary>
        private const char PathSeparator = '|';

        /// <summary>
        /// Gets the mode information of the specified working copy ID.
        /// </summary>
        /// <param name="value">Character string of the mode information for the working copy ID.</param>
        /// <returns>WorkingCopyId defined as the return value.</returns>
        public static WorkingCopyId GetWorkingCopyId(string value)
        {
            // Null or empty means no working copy ID. Any other string that is not a GUID makes
            // new Guid throw FormatException.
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            return new WorkingCopyId(new Guid(value));
        }

        /// <summary>
        /// Gets the mode information of the specified working copy ID.
        /// </summary>
        /// <param name="value">WorkingCopyId that is the mode information of the working copy ID.</param>
        /// <returns>Character string of the mode information for the working copy ID.</returns>
        public static string GetWorkingCopyId(WorkingCopyId value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The "D" format gives the hyphenated 36-character GUID form, which the Guid
            // constructor above parses back.
            return value.Id.ToString("D");
        }

        /// <summary>
        /// Gets the flag if it must keep the lock status.
        /// </summary>
        /// <param name="value">Character string of flag information which maintains the lock status.</param>
        /// <returns>Boolean value indicating whether the lock status is maintained.</returns>
        public static bool? GetKeepLocks(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            // bool.Parse accepts "True" or "False" in any letter case, with surrounding spaces.
            // Other text throws FormatException instead of returning null.
            return bool.Parse(value);
        }

        /// <summary>
        /// Gets the character string indicating whether or not to maintain the lock status.
        /// </summary>
        /// <param name="value">Boolean value indicating whether or not to maintain the lock status.</param>
        /// <returns>Character string for the flag setting information which maintains the lock status.</returns>
        public static string GetKeepLocks(bool value)
        {
            // Gives "True" or "False", which GetKeepLocks(string) reads back.
            return value.ToString();
        }

        /// <summary>
        /// Gets the flag to evaluate the keep lock flag and implement the lock.
        /// </summary>
        /// <param name="value">Character string of the flag information which evaluates and locks the keep lock flag.</param>
        /// <returns>Boolean value that evaluates and locks the keep lock flag.</returns>
        public static bool? GetAutoLock(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            return bool.Parse(value);
        }

        /// <summary>
        /// Gets the flag character string to evaluate the keep lock flag and implement the lock.
        /// </summary>
        /// <param name="value">Boolean value that evaluates and locks the keep lock flag.</param>
        /// <returns>Character string of the flag setting information which locks and evaluates the keep lock flag.</returns>
        public static string GetAutoLock(bool value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Gets the timeout time for waiting to commit.
        /// </summary>
        /// <param name="value">String of the timeout time value for waiting to commit.</param>
        /// <param name="timeout">Reference of variable to hold timeout timevalue. Use the value only when the function return value is a true.</param>
        /// <returns>The time-out value indicating to wait to commit. If true, this value is reliable.</returns>
        public static bool TryGetCommittingWaitTimeout(string value, out TimeSpan timeout)
        {
            // Null or text that does not parse returns false. timeout then holds TimeSpan.Zero and
            // must not be used.
            return TimeSpan.TryParse(value, out timeout);
        }

        /// <summary>
        /// Gets the timeout string to wait for committing.
        /// </summary>
        /// <param name="timeout">The timeout value indicating to wait for committing.</param>
        /// <returns>Timeout string to wait for committing.</returns>
        public static string GetCommittingWaitTimeout(TimeSpan timeout)
        {
            // Uses the constant "c" format, for example 00:05:00 for five minutes, which TryParse
            // reads back.
            return timeout.ToString();
        }

        /// <summary>
        /// Gets the mode information of the specified checkin.
        /// </summary>
        /// <param name="value">Character string of the setting information for the checkin mode.</param>
        /// <returns>Mode information of the checkin to be returned.</returns>
        public static CheckInMode? GetCheckinMode(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            try
            {
                // Enum.Parse is case-sensitive here. It also accepts numeric strings, even ones
                // that match no defined member.
                return (CheckInMode)Enum.Parse(typeof(CheckInMode), value);
            }
            catch (Exception)
            {
                // Any parse failure gives null, the same result as a missing property.
                return null;
            }
        }

        /// <summary>
        /// Gets a collection of Rpr's that are represented in the character string of the path group delimiter.
        /// </summary>
        /// <param name="value">Character string applies to the path group delimiter.</param>
        /// <returns>Collection of Rpr showing configurations of a path.</returns>
        public static IEnumerable<Rpr> GetPaths(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new List<Rpr>();
            }

            // The split is lazy and keeps empty parts. For example, "a||b" gives three entries,
            // the middle one built from an empty string.
            return value.Split(PathSeparator).Select(x => new Rpr(x));
        }

        /// <summary>
        /// Gets a collection of Urp's that are represented in the character string of the path group delimiter.
        /// </summary>
        /// <param name="value">Character string applies to the path group delimiter.</param>
        /// <param name="urpCreator">Interface to create Urp.</param>
        /// <returns>Collection of Urp showing configurations of a path.</returns>
        public static IEnumerable<Urp> GetPaths(string value, IUrpCreator urpCreator)
        {
            // urpCreator is not checked. The Select is lazy, so a null creator only fails when the
            // result is enumerated.
            return ChangeSetPropertyHelper.GetPaths(value).Select(x => urpCreator.CreateUrp(x.RelativePath));
        }

        /// <summary>
        /// Gets a character string to delimit a collection of the specified Urp.
        /// </summary>
        /// <param name="urps">A collection of Urp.</param>
        /// <returns>Character string that delimits a collection of Urp.</returns>
        public static string GetPaths(IEnumerable<Urp> urps)
        {
            if (urps == null)
            {
                throw new ArgumentNullException("urps");
            }

            return GetPaths(urps.Select(x => new Rpr(x)));
        }

        /// <summary>
        /// Gets a character string to delimit a collection of the specified Rpr.
        /// </summary>
        /// <param name="rprs">Collection of Rpr showing configurations of a path.</param>
        /// <returns>Character string that delimits a collection of Rpr.</returns>
        public static string GetPaths(IEnumerable<Rpr> rprs)
        {
            if (rprs == null)
            {
                throw new ArgumentNullException("rprs");
            }

            // Joins with '|'. A path that itself contains '|' will not split back into the same
            // entries.
            return rprs.ToString(PathSeparator.ToString());
        }

        /// <summary>
        /// Gets the committed(commit) time.
        /// </summary>
        /// <param name="value">String of the commit execution date and time.</param>
        /// <returns>Date and time converted to DateTime format.</returns>
        public static DateTime GetSvnDate(string value)
        {
            // Parsed with the current culture and adjusted to UTC. Null or unparsable text throws.
            return DateTime.Parse(
                value,
                CultureInfo.CurrentCulture,
                DateTimeStyles.AdjustToUniversal);
        }

        /// <summary>
        /// Gets the product version string.
        /// </summary>
        /// <param name="value">Product version values that manages the actual product version of the repository.</param>
        /// <returns>Character string value for the product version value that manages the actual product version of the repository.</returns>
        public static string GetProductVersions(Version.ProductVersions value)
        {
            ArgumentChecker.CheckNull(value, "value");
            return value.ToString();
        }

        /// <summary>
        /// Gets the product version value.
        /// </summary>
        /// <param name="value">String of the product version value that manages the actual product version of the repository.</param>
        /// <returns>Product version value that manages the actual product version of the repository.</returns>
        public static Version.ProductVersions GetProductVersions(string value)
        {
            Version.ProductVersions productVersions = null;

            // Null, empty or unparsable text all give a default ProductVersions. This method never
            // returns null.
            if (!string.IsNullOrEmpty(value) && Version.ProductVersions.TryParse(value, out productVersions))
            {
                return productVersions;
            }

            // In the situation of String.Empty or an null, a unexecepted processing is suspected so the default value is returned.
            return new Version.ProductVersions();
        }

        /// <summary>
        /// Acquire AdditionalChangeSetInformation from the given revision properties.
        /// </summary>
        /// <param name="revisionProperties">Revision properties of target changeset.</param>
        /// <returns>AdditionalChangeSetInformation of target changeset.</returns>
        public static AdditionalChangeSetInformation GetAdditionalChangeSetInformation(
            IDictionary<string, string> revisionProperties)
        {
            ArgumentChecker.CheckNull(revisionProperties, "revisionProperties");

            return new AdditionalChangeSetInformation(
                ChangeSetPropertyHelper.TakeOutMessage(revisionProperties),
                ChangeSetPropertyHelper.TakeOutModpackId(revisionProperties));
        }

        /// <summary>
        /// Take out the message from revision properteis.
        /// </summary>
        /// <param name="revisionProperties">Revision properties of target changeset.</param>
        /// <returns>The message.In case revisionProperties doesn't contains the message, returns null.</returns>
        private static string TakeOutMessage(IDictionary<string, string> revisionProperties)
        {
            // A missing message gives null, not an empty string.
            if (revisionProperties.ContainsKey(MESSAGE))
            {
                return revisionProperties[MESSAGE];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Take out the ModpackId from revision properteis.
        /// </summary>
        /// <param name="revisionProperties">Revision properties of target changeset.</param>
        /// <returns>The ModpackId or null.</returns>
        private static ModpackId TakeOutModpackId(IDictionary<string, string> revisionProperties)
        {
            string str = null;
            if (revisionProperties.ContainsKey(MODPACK_ID))
            {
                str = revisionProperties[MODPACK_ID];
            }

            if (str == null)
            {
                return null;
            }

            try
            {
                // The value must be an unsigned decimal. A bad format is turned into
                // RevisionServiceException, but an out-of-range number throws OverflowException,
                // which this catch does not handle.
                return new ModpackId(ulong.Parse(str, CultureInfo.InvariantCulture));
            }
            catch (FormatException ex)
            {
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, "Invalid ModpackId format.", ex);
            }
        }
    }
}
