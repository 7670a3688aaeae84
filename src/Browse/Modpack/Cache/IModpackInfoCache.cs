/*
 * Describes the cached form of one modpack, with its identity, status, descriptive text, custom
 * data items, status change history and assigned users. Unlike IModpackInfo, it keeps a list of
 * attachment file names that callers can change through the register and release methods. It has
 * no related Urp set. This makes it the mutable working copy from which the public views are
 * built.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.Cache
{
    public interface IModpackInfoCache
    {
        ModpackId Id { get; }
        string Name { get; }
        ModpackStatus Status { get; }
        string Description { get; }
        IEnumerable<ModPackCustomDataItem> Cause { get; }
        IEnumerable<ModPackCustomDataItem> CategoryList { get; }
        string RFCnumber { get; }
        ModPackCustomDataItem Priority { get; }
        IEnumerable<ModPackCustomDataItem> System { get; }
        IEnumerable<ModPackCustomDataItem> Type { get; }
        IEnumerable<ModPackStatusDetail> StatusChangeHistory { get; }
        IEnumerable<IUserInfo> AssignedUsers { get; }
        IEnumerable<string> AttachmentFileNames { get; }

        void RegisterAttachmentFileName(string attachmentFileName);
        void ReleaseAttachmentFileName(string attachmentFileName);
    }
}
