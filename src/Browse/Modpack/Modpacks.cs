/*
 * Defines the value types the modpack browse API returns. ModpackCount tracks an assigned tally
 * and a total tally, and ModpackInfoHolder pairs such a count with a sequence of IModpackInfo.
 * ModpackInfo holds one modpack's fields behind private setters and can be filled from an
 * IModpackInfoCache plus a separate URP set. UserInfo converts a data-model user record into a
 * serializable role with detail entries deduplicated by name, and defines value equality over the
 * role and the details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    #region Modpack API classes

    /// <summary>
    /// Class which contains amount of modpacks.
    /// </summary>
    [DataContract]
    public class ModpackCount
    {
        /// <summary>
        /// Amount of assigned modpacks.
        /// </summary>
        [DataMember(Name = "assignedCount")]
        private int assignedCount;

        /// <summary>
        /// Total of modpacks including assigned and unassigned.
        /// </summary>
        [DataMember(Name = "totalCount")]
        private int totalCount;

        /// <summary>
        /// Amount of assigned modpacks property.
        /// </summary>
        public int AssignedCount 
        {
            // The DataContract serializer reads and writes the private fields under the names
            // assignedCount and totalCount, so these properties play no part in the serialized
            // form.
            get { return assignedCount; }
            private set { assignedCount = value; }
        }

        /// <summary>
        /// Total modpacks property.
        /// </summary>
        public int TotalCount 
        {
            get { return totalCount; }
            private set { totalCount = value; } 
        }

        /// <summary>
        /// Constructor of Modpack Count
        /// </summary>
        /// <param name="assignedCount">Amount of Assigned</param>
        /// <param name="totalCount">Total Amount</param>
        public ModpackCount(int assignedCount, int totalCount)
        {
            AssignedCount = assignedCount;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Increments the amount of modpacks.
        /// </summary>
        /// <param name="isAssigned">Determine if modpack is assigned.</param>
        public void IncrementModpackCount(bool isAssigned)
        {
            // Every call adds one to the total, and an assigned modpack also adds one to the
            // assigned tally, so assigned never overtakes total if it started at or below it.
            // Example: from (assigned 2, total 5), true gives (3, 6) and false gives (2, 6).
            if (isAssigned)
            {
                totalCount++;
                assignedCount++;
            }
            else
            {
                totalCount++;
            }
        }

    }



    #endregion Modpack API classes

    #region Modpack Service internal classes

    /// <summary>
    /// Modpack Info
    /// </summary>
    internal class ModpackInfo : IModpackInfo
    {
        /// <summary>
        /// Stores each argument as given; the sequences are kept by reference, not copied into new
        /// collections.
        /// </summary>
        public ModpackInfo(ModpackId id, string name, ModpackStatus status, string description,
            IEnumerable<ModPackCustomDataItem> cause, IEnumerable<ModPackCustomDataItem> categoryList,
            string rfcNumber, ModPackCustomDataItem priority, IEnumerable<ModPackCustomDataItem> system,
            IEnumerable<ModPackCustomDataItem> type, IEnumerable<ModPackStatusDetail> statusChangeHistory,
            IEnumerable<IUserInfo> assignedUsers, IModpackUrpSet urpSet)
        {
            Id = id;
            Name = name;
            Status = status;
            Description = description;
            Cause = cause;
            CategoryList = categoryList;
            RFCnumber = rfcNumber;
            Priority = priority;
            this.System = system;
            Type = type;
            StatusChangeHistory = statusChangeHistory;
            AssignedUsers = assignedUsers;
            RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// Takes every field from the cache except the URP set, which comes from the separate
        /// argument.
        /// </summary>
        public ModpackInfo(IModpackInfoCache cache, IModpackUrpSet urpSet)
            : this(cache.Id, cache.Name, cache.Status, cache.Description, cache.Cause, cache.CategoryList,
                   cache.RFCnumber, cache.Priority, cache.System, cache.Type, cache.StatusChangeHistory,
                   cache.AssignedUsers, urpSet)
        {
        }

        public ModpackId Id { get; private set; }
        public string Name { get; private set; }
        public ModpackStatus Status { get; private set; }
        public string Description { get; private set; }
        public IEnumerable<ModPackCustomDataItem> Cause { get; private set; }
        public IEnumerable<ModPackCustomDataItem> CategoryList { get; private set; }
        public string RFCnumber { get; private set; }
        public ModPackCustomDataItem Priority { get; private set; }
        public IEnumerable<ModPackCustomDataItem> System { get; private set; }
        public IEnumerable<ModPackCustomDataItem> Type { get; private set; }
        public IEnumerable<ModPackStatusDetail> StatusChangeHistory { get; private set; }
        public IModpackUrpSet RelatedUrpSet { get; private set; }
        public IEnumerable<IUserInfo> AssignedUsers { get; private set; }
    }

    /// <summary>
    /// Modpack Info Holder
    /// </summary>
    internal class ModpackInfoHolder : IModpackInfoHolder
    {
        /// <summary>
        /// This constructor builds a new ModpackCount from the two numbers. The other constructor
        /// keeps the caller's instance, so increments later made on that instance also appear in
        /// Count.
        /// </summary>
        public ModpackInfoHolder(int assignedCount, int totalCount, IEnumerable<IModpackInfo> modpacks)
        {
            Count = new ModpackCount(assignedCount, totalCount);
            Modpacks = modpacks;
        }

        public ModpackInfoHolder(ModpackCount count, IEnumerable<IModpackInfo> modpacks)
        {
            Count = count;
            Modpacks = modpacks;
        }

        public ModpackCount Count { get; private set; }
        public IEnumerable<IModpackInfo> Modpacks { get; private set; }
    }

    /// <summary>
    /// Serialized through the private fields under the names roleName and userDetails; the public
    /// properties are not data members.
    /// </summary>
    [DataContract]
    public class UserInfo : IUserInfo
    {
        [DataMember(Name = "roleName")]
        private string roleName;

        [DataMember(Name = "userDetails")]
        private IEnumerable<UserDetailInfo> userDetails;

        /// <summary>
        /// Takes the role and details as given, without the null-to-empty and duplicate handling of
        /// the data-model constructor.
        /// </summary>
        public UserInfo(string roleName, IEnumerable<UserDetailInfo> userDetails)
        {
            RoleName = roleName;
            UserDetails = userDetails;
        }

        public UserInfo(DataModel.Modules.UserInfo userInfo)
        {
            // With a null source the role stays null and the details end up as this empty list.
            var userDetailInfoList = new List<UserDetailInfo>();

            if (userInfo != null) 
            {
                // Null role and detail names become empty strings, so Equals and GetHashCode work
                // on non-null values for objects built this way.
                RoleName = userInfo.RoleName == null ? "" : userInfo.RoleName;
                foreach (var userDetails in userInfo.UserDetails)
                {
                    var name = userDetails.Name == null ? "" : userDetails.Name;
                    // The linear scan keeps the first spelling of each name and drops later ones
                    // that differ only in case. For example, Alice, ALICE, Bob yields Alice, Bob.
                    // Cost grows with the square of the detail count.
                    var conflict = false;
                    foreach (var u in userDetailInfoList)
                    {
                        if (string.Compare(u.Name, name, true) == 0)
                        {
                            conflict = true;
                            break;
                        }
                    }
                    if (!conflict)
                    {
                        userDetailInfoList.Add(new UserDetailInfo(name));
                    }
                }
            }
            UserDetails = userDetailInfoList; 
        }

        public string RoleName
        {
            get
            {
                return roleName;
            }
            private set
            {
                roleName = value;
            }
        }

        public IEnumerable<UserDetailInfo> UserDetails
        {
            get
            {
                return userDetails;
            }
            private set
            {
                userDetails = value;
            }
        }

        public override bool Equals(object obj)
        {
            // A null or non-UserInfo argument is never equal, because the is test fails for both.
            if (!(obj is UserInfo))
            {
                return false;
            }
            var rhs = obj as UserInfo;
            // Role names compare ordinally and case-sensitively, unlike the case-insensitive
            // duplicate check in the constructor; details are compared through
            // EnumeratorHelper.AreEquivalent.
            return RoleName.Equals(rhs.RoleName) &&
                EnumeratorHelper.AreEquivalent(UserDetails, rhs.UserDetails);
        }

        public override int GetHashCode()
        {
            // XOR-combining the detail hashes makes the result independent of their order, so
            // details A, B and B, A give the same hash.
            var ret = RoleName.GetHashCode();
            foreach(var u in UserDetails)
            {
                ret ^= u.GetHashCode();
            }
            return ret;
        }

    }// class UserInfo
    

    #endregion Modpack Service internal classes
}
