/*
 * Holds a serializable snapshot of one modpack. The module constructor first converts the raw
 * data: it parses the id string into a number and copies custom data items, status history, users
 * and attachment names into new lists. It then passes everything to the main constructor. That
 * constructor rejects a missing name, priority, priority id or history, as well as an Unknown or
 * undeclared status. Attachment names stay mutable through Register and Release. Equals compares
 * single values directly and compares collections through EnumeratorHelper with per-type
 * comparers, and GetHashCode uses only the single values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    /// <summary>
    /// KnownType is needed because assignedUsers is declared as the interface but holds
    /// Modpack.UserInfo instances.
    /// </summary>
    [KnownType(typeof(Modpack.UserInfo))]
    [DataContract]
    public class ModpackInfoCache : IModpackInfoCache
    {
        /// <summary>
        /// Built from the 10-character id string, parsed as an unsigned number.
        /// </summary>
        [DataMember(Name = "id")]
        private ModpackId id;

        [DataMember(Name = "name")]
        private string name;

        [DataMember(Name = "status")]
        private ModpackStatus status;

        [DataMember(Name = "description")]
        private string description;

        [DataMember(Name = "cause")]
        private IEnumerable<ModPackCustomDataItem> cause;

        [DataMember(Name = "categoryList")]
        private IEnumerable<ModPackCustomDataItem> categoryList;

        [DataMember(Name = "rfcNumber")]
        private string rfcNumber;

        [DataMember(Name = "priority")]
        private ModPackCustomDataItem priority;

        [DataMember(Name = "system")]
        private IEnumerable<ModPackCustomDataItem> system;

        [DataMember(Name = "type")]
        private IEnumerable<ModPackCustomDataItem> type;

        [DataMember(Name = "statusChangeHistory")]
        private IEnumerable<ModPackStatusDetail> statusChangeHistory;

        [DataMember(Name = "assignedUsers")]
        private IEnumerable<Modpack.IUserInfo> assignedUsers;

        /// <summary>
        /// Held as an IList so that RegisterAttachmentFileName and ReleaseAttachmentFileName can
        /// change it in place.
        /// </summary>
        [DataMember(Name = "attachmentFileNames")]
        private IList<String> attachmentFileNames;

        /// <summary>
        /// These comparers carry no DataMember attribute, so they are not serialized; the main
        /// constructor creates them.
        /// </summary>
        IEqualityComparer<ModPackCustomDataItem> customDataItemComparer;
        IEqualityComparer<ModPackStatusDetail> statusDetailComparer;

        /// <summary>
        /// Arguments are evaluated left to right, so a bad id string throws before the history is
        /// checked. Priority is passed through unconverted, so a null priority or priority id is
        /// caught by the main constructor's check.
        /// </summary>
        public ModpackInfoCache(ModPackModule module)
            : this(
            new ModpackId(ConvertModPackId(module.ID)), module.Name,
            module.Status, module.Description, ConvertModPackCustomDataItem(module.Cause),
            ConvertModPackCustomDataItem(module.CategoryList), module.RFCNumber, module.Priority,
            ConvertModPackCustomDataItem(module.System), ConvertModPackCustomDataItem(module.Type),
            ConvertModPackStatusHistory(module.StatusChangeHistory), ConvertUserInfoList(module.AssignedUsers),
            ConvertAttachmentDataModelList(module.Attachments))
        {
        }

        public ModpackInfoCache(ModpackId id, 
            string name, ModpackStatus status,
            string description, IEnumerable<ModPackCustomDataItem> cause,
            IEnumerable<ModPackCustomDataItem> categoryList, string rfcNumber, 
            ModPackCustomDataItem priority,
            IEnumerable<ModPackCustomDataItem> system, IEnumerable<ModPackCustomDataItem> type,
            IEnumerable<ModPackStatusDetail> statusChangeHistory, 
            IEnumerable<Modpack.IUserInfo> assignedUsers,
            IEnumerable<string> attachmentFileNames)
        {
            // Description, rfcNumber and the collections other than statusChangeHistory are not
            // checked here, yet Equals calls methods on the collections.
            if (name == null || priority == null || priority.Id == null ||
                statusChangeHistory == null)
            {
                throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack property is null");
            }
            // Enum.IsDefined rejects integer values cast to ModpackStatus that the enum does not
            // declare, while Unknown is declared and so must be excluded explicitly.
            if (status == ModpackStatus.Unknown || !Enum.IsDefined(typeof(ModpackStatus), status))
            {
                throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack status is invalid. status = " + status);
            }


            Id = id;
            Name = name;
            Status = status;
            Description = description;
            Cause = cause;
            CategoryList = categoryList;
            RFCnumber = rfcNumber;
            Priority = priority;
            System = system;
            Type = type;
            StatusChangeHistory = statusChangeHistory;
            AssignedUsers = assignedUsers;
            // The AttachmentFileNames setter copies the sequence with ToList, so later changes to
            // the caller's sequence are not seen here, and a null argument throws
            // ArgumentNullException from ToList.
            AttachmentFileNames = attachmentFileNames;
            customDataItemComparer = new ModPackCustomDataItemComparer();
            statusDetailComparer = new ModPackStatusDetailComparer();
        }

        public ModpackId Id { get { return id; } private set { id = value; } }
        public string Name { get { return name; } private set { name = value; } }
        public ModpackStatus Status { get { return status; } private set { status = value; } }
        public string Description { get { return description; } private set { description = value; } }
        public IEnumerable<ModPackCustomDataItem> Cause { get { return cause; } private set { cause = value; } }
        public IEnumerable<ModPackCustomDataItem> CategoryList { get { return categoryList; } private set { categoryList = value; } }
        public string RFCnumber { get { return rfcNumber; } private set { rfcNumber = value; } }
        public ModPackCustomDataItem Priority { get { return priority; } private set { priority = value; } }
        public IEnumerable<ModPackCustomDataItem> System { get { return system; } private set { system = value; } }
        public IEnumerable<ModPackCustomDataItem> Type { get { return type; } private set { type = value; } }
        public IEnumerable<ModPackStatusDetail> StatusChangeHistory { get { return statusChangeHistory; } private set { statusChangeHistory = value; } }
        public IEnumerable<Modpack.IUserInfo> AssignedUsers { get { return assignedUsers; } private set { assignedUsers = value; } }
        /// <summary>
        /// The copy is a List&lt;string&gt;, which is what lets Register and Release change the
        /// list.
        /// </summary>
        public IEnumerable<string> AttachmentFileNames { get { return attachmentFileNames; } private set { attachmentFileNames = value.ToList(); } }

        /// <summary>
        /// Duplicates are kept, so registering the same name twice stores it twice.
        /// </summary>
        public void RegisterAttachmentFileName(string attachmentFileName)
        {
            attachmentFileNames.Add(attachmentFileName);
        }

        /// <summary>
        /// IList.Remove drops only the first matching entry and does nothing when the name is
        /// absent. For example, after two registrations of a name, one release leaves a single
        /// copy.
        /// </summary>
        public void ReleaseAttachmentFileName(string attachmentFileName)
        {
            attachmentFileNames.Remove(attachmentFileName);
        }

        /// <summary>
        /// Returns false for null and for objects that are not ModpackInfoCache.
        /// </summary>
        public override bool Equals(object obj)
        {
            ModpackInfoCache target = obj as ModpackInfoCache;
            if (target == null)
            {
                return false;
            }

            // Description and RFCnumber go through static string.Equals, so two nulls count as
            // equal. Priority is compared by Id alone. Custom item collections use the id
            // comparer, the history uses the status-detail comparer, and users and file names use
            // no explicit comparer.
            return (Id.Equals(target.Id) &&
                    Name.Equals(target.Name) &&
                    Status.Equals(target.Status) &&
                    string.Equals(Description, target.Description) &&
                    string.Equals(RFCnumber, target.RFCnumber) &&
                    Priority.Id.Equals(target.Priority.Id) &&
                    EnumeratorHelper.AreEquivalent(Cause, target.Cause, customDataItemComparer) &&
                    EnumeratorHelper.AreEquivalent(CategoryList, target.CategoryList, customDataItemComparer) &&
                    EnumeratorHelper.AreEquivalent(System, target.System, customDataItemComparer) &&
                    EnumeratorHelper.AreEquivalent(Type, target.Type, customDataItemComparer) &&
                    EnumeratorHelper.AreEquivalent(AssignedUsers, target.AssignedUsers) &&
                    EnumeratorHelper.AreEquivalent(StatusChangeHistory, target.StatusChangeHistory, statusDetailComparer) &&
                    EnumeratorHelper.AreEquivalent(AttachmentFileNames, target.AttachmentFileNames));

        }

        /// <summary>
        /// Only the single-valued fields are hashed, Priority by its Id as Equals compares it, so
        /// two instances that Equals treats as equal return the same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // A null Description or RFCnumber contributes 0 to the XOR, leaving the other parts
            // unchanged.
            return Name.GetHashCode()
                ^ Status.GetHashCode() ^ (Description == null ? 0 : Description.GetHashCode())
                ^ (RFCnumber == null ? 0 : RFCnumber.GetHashCode()) ^ Priority.Id.GetHashCode();
        }

        /// <summary>
        /// The id string must be exactly 10 characters long and is parsed with the invariant
        /// culture. For example, "0000000042" gives 42.
        /// </summary>
        private static ulong ConvertModPackId(string modpackIdStr)
        {
            ulong modpackId = 0;
            // Ten decimal digits are at most 9999999999, which fits in a ulong, so a
            // length-checked string cannot overflow.
            if (modpackIdStr == null || modpackIdStr.Length != 10)
            {
                throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack ID Length is invalid. arg = " + (modpackIdStr ?? "null"));
            }
            try
            {
                // ulong.Parse with default integer style also accepts surrounding white space, so
                // a 10-character string such as "  12345678" passes. Any parse failure is rethrown
                // as ChronusException, with the original error kept as the inner exception.
                modpackId = ulong.Parse(modpackIdStr, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack ID is invalid. arg = " + (modpackIdStr ?? "null"), ex);
            }

            return modpackId;
        }

        /// <summary>
        /// A null input gives an empty list, and null items are skipped.
        /// </summary>
        private static IEnumerable<ModPackCustomDataItem> ConvertModPackCustomDataItem(IEnumerable<ModPackCustomDataItem> customDataItems)
        {
            List<ModPackCustomDataItem> handler = new List<ModPackCustomDataItem>();
            if (customDataItems != null)
            {

                foreach (var item in customDataItems)
                {
                    if (item != null)
                    {
                        // Only the Id is carried over, and a null Id becomes "", so the copy never
                        // holds a null id.
                        handler.Add(new ModPackCustomDataItem(item.Id != null ? item.Id : ""));
                    }
                }
            }
            return handler;
        }

        /// <summary>
        /// A null input gives an empty list, and the output keeps the input order. Each entry is
        /// copied into a new ModPackStatusDetail after its status and time are checked.
        /// </summary>
        private static IEnumerable<ModPackStatusDetail> ConvertModPackStatusHistory(IEnumerable<ModPackStatusDetail> statusDetailHistories)
        {
            List<ModPackStatusDetail> handler = new List<ModPackStatusDetail>();
            if (statusDetailHistories != null)
            {
                foreach (var item in statusDetailHistories)
                {
                    // The same rule as the constructor's status check, applied to every history
                    // entry.
                    if (item.Status == ModpackStatus.Unknown || !Enum.IsDefined(typeof(ModpackStatus), item.Status))
                    {
                        throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack status is invalid. status = " + item.Status);
                    }
                    // new DateTime(0) is the zero-tick value, and DateTime equality compares ticks
                    // only, so any entry with an unset time is rejected.
                    if (item.UpdateTime == new DateTime(0))
                    {
                        throw new ChronusException(ErrorCodeDetailServerServiceBrowseService.InvalidModpackProperty, "ModPack status is invalid. UpdateTime == 0");
                    }
                    ModPackStatusDetail modPackStatus = new ModPackStatusDetail();
                    modPackStatus.Status = item.Status;
                    modPackStatus.UpdateTime = item.UpdateTime;
                    // A null user name becomes "", so the status-detail comparer compares strings
                    // rather than nulls.
                    modPackStatus.UserName = item.UserName != null ? item.UserName : "";

                    handler.Add(modPackStatus);
                }
            }
            return handler;
        }

        /// <summary>
        /// A null list gives an empty list. Each user is wrapped in Modpack.UserInfo, the type
        /// named in the KnownType attribute.
        /// </summary>
        private static IEnumerable<Modpack.IUserInfo> ConvertUserInfoList(IEnumerable<DataModel.Modules.UserInfo> userList)
        {
            List<Modpack.IUserInfo> handler = new List<Modpack.IUserInfo>();
            if (userList != null)
            {
                foreach (var item in userList)
                {
                    handler.Add(new Modpack.UserInfo(item));
                }
            }
            return handler;
        }

        /// <summary>
        /// A null input gives an empty list, and null entries are skipped.
        /// </summary>
        private static IEnumerable<string> ConvertAttachmentDataModelList(IEnumerable<AttachmentFileDetails> attachments)
        {
            List<string> handler = new List<string>();
            if (attachments != null)
            {
                foreach (var item in attachments)
                {
                    if (item != null)
                    {
                        // The FileName is copied as is, so a null FileName is kept as a null
                        // entry.
                        handler.Add(item.FileName);
                    }
                }
            }
            return handler;
        }
    }

    /// <summary>
    /// Treats two custom data items as equal when their Id strings are equal. Any other properties
    /// are ignored.
    /// </summary>
    class ModPackCustomDataItemComparer : IEqualityComparer<ModPackCustomDataItem>
    {
        public bool Equals(ModPackCustomDataItem x, ModPackCustomDataItem y)
        {
            // If both are the same reference, including both null, they are equal. If only one is
            // null, they are not.
            if (x == y)
            {
                return true;
            }
            else if (x == null || y == null)
            {
                return false;
            }
            else
            {
                // String == compares ordinally and case-sensitively, so "a" and "A" differ.
                return (x.Id == y.Id);
            }
        }

        public int GetHashCode(ModPackCustomDataItem obj)
        {
            return obj == null ? 0 : (obj.Id == null ? 0 : obj.Id.GetHashCode());
        }
    }

    /// <summary>
    /// Treats two status details as equal when their status, update time and user name all match.
    /// </summary>
    class ModPackStatusDetailComparer : IEqualityComparer<ModPackStatusDetail>
    {
        public bool Equals(ModPackStatusDetail x, ModPackStatusDetail y)
        {
            if (x == y)
            {
                return true;
            }
            else if (x == null || y == null)
            {
                return false;
            }
            else
            {
                // Status and time are checked first, and the user name is compared only when both
                // match.
                if (x.Status != y.Status || x.UpdateTime != y.UpdateTime)
                {
                    return false;
                }
                return (x.UserName == y.UserName);
            }
        }

        public int GetHashCode(ModPackStatusDetail obj)
        {
            // The anonymous type combines the hashes of the same three fields that Equals
            // compares, so equal details hash alike.
            return obj == null ? 0 : (new { obj.Status, obj.UpdateTime, obj.UserName }.GetHashCode());
        }
    }

}
