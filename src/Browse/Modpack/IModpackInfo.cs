/*
 * Read-only view of one modpack, as exposed through IModpackInfoHolder.Modpacks. It carries the
 * same identity, status, custom data, history and assigned user members as IModpackInfoCache. It
 * drops the attachment file names and their register and release calls, and adds a RelatedUrpSet
 * grouping the modpack's Urps.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack
{
    public interface IModpackInfo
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
        IModpackUrpSet RelatedUrpSet { get;  }
        IEnumerable<IUserInfo> AssignedUsers { get; }
    }
}
