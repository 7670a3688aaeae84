/*
 * Derives the Urps of one CI list from its id and type: the list folder, its CIListMeta.xml, and a
 * SQLite file whose name depends on the type. All Urps are built once, in the constructor.
 * GetAllFileUrps returns the two files but not the folder.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class CIListUrpSet : ICIListUrpSet
    {
        private IUrpHelper urpHelper;
        private string ciListPath;

        public Urp CIListMeta { get; private set; }
        public Urp CIList { get; private set; }
        public Urp Root { get; private set; }
        /// <summary>
        /// Returns a new list on each call, meta file first, so callers may change it without
        /// affecting this set.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            List<Urp> urps = new List<Urp>();
            urps.Add(CIListMeta);
            urps.Add(CIList);
            return urps;
        }

        public CIListUrpSet(CIListId ciListId, CIListType type, IUrpHelper urpHelper)
        {
            if (ciListId == null)
            {
                throw new ArgumentNullException(nameof(ciListId));
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            if (type != CIListType.System && type != CIListType.Field)
            {
                throw new ArgumentNullException(nameof(type));
            }

            this.urpHelper = urpHelper;
            // The folder is the type's CI list folder with the id's ToString() text added below
            // it.
            ciListPath = PathExtension.Combine(
                type == CIListType.System?FolderStructureDefinition.CILIST_SYSTEM_FOLDER_PATH:FolderStructureDefinition.CILIST_FIELD_FOLDER_PATH
                , ciListId.ToString()
            );

            Root = urpHelper.CreateUrp(ciListPath);
            CIListMeta = urpHelper.CreateUrp(PathExtension.Combine(ciListPath,"CIListMeta.xml"));
            // System lists use SystemCIList.sqlite and Field lists use FieldCIList.sqlite.
            CIList = urpHelper.CreateUrp(PathExtension.Combine(ciListPath, (type == CIListType.System)?"SystemCIList.sqlite" : "FieldCIList.sqlite"));
        }
    }
}
