/*
 * Groups changed repository entries for attachments by their change action. A list is created up
 * front for every declared ChangeActionType value, so registering or querying any declared action
 * never hits a missing key. Duplicates are kept, and GetAttachmentFileNames flattens the names of
 * all actions into one list, following the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile
{
    public class ModpackAttachmentChangedFileInfoHolder
    {
        IDictionary<ChangeActionType, IList<RepositoryEntryInfo>> actionType2Attachments;
        public ModpackAttachmentChangedFileInfoHolder()
        {
            actionType2Attachments = new Dictionary<ChangeActionType, IList<RepositoryEntryInfo>>();
            foreach (ChangeActionType type in Enum.GetValues(typeof(ChangeActionType)))
            {
                actionType2Attachments[type] = new List<RepositoryEntryInfo>();
            }
        }

        public void Register(RepositoryEntryInfo entryInfo)
        {
            if (entryInfo == null)
            {
                throw new ArgumentNullException("entryInfo");
            }
            // An Action value that ChangeActionType does not declare has no list and throws
            // KeyNotFoundException.
            actionType2Attachments[entryInfo.Action].Add(entryInfo);
        }


        public IEnumerable<RepositoryEntryInfo> GetEntryInfos(ChangeActionType type)
        {
            // Returns the stored list itself, not a copy.
            return actionType2Attachments[type];
        }

        public IEnumerable<string> GetAttachmentFileNames()
        {
            List<string> handler = new List<string>();

            foreach (IList<RepositoryEntryInfo> array in actionType2Attachments.Values)
            {
                foreach (RepositoryEntryInfo info in array)
                {
                    handler.Add(info.Name);
                }
            }
            return handler;
        }

        public bool HasAttachmentFile()
        {
            foreach (IList<RepositoryEntryInfo> array in actionType2Attachments.Values)
            {
                // True as soon as any action's list has at least one entry.
                if (array.Count > 0)
                    return true;
            }
            return false;
        }

    }
}
