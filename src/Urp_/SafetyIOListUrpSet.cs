/*
 * Names the Urps of one safety I/O list: its folder, named by the list id under the safety I/O
 * list folder, and its meta XML, SQLite list and column mapping XML files. The constructor rejects
 * a null id or helper and builds all four Urps. GetAllFileUrps returns only the three files.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SafetyIOListUrpSet : ISafetyIOListUrpSet
    {
        private IUrpHelper urpHelper;
        private string safetyIOListPath;

        public Urp Root { get; private set; }
        public Urp SafetyIOListMeta { get; private set; }
        public Urp SafetyIOList { get; private set; }
        public Urp ColumnMappingConfiguration { get; private set; }
        /// <summary>
        /// The order is meta, list, then column mapping, in a new list on each call.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            List<Urp> urps = new List<Urp>();
            urps.Add(SafetyIOListMeta);
            urps.Add(SafetyIOList);
            urps.Add(ColumnMappingConfiguration);
            return urps;
        }

        public SafetyIOListUrpSet(SafetyIOListId safetyIOListId, IUrpHelper urpHelper)
        {
            if (safetyIOListId == null)
            {
                throw new ArgumentNullException(nameof(safetyIOListId));
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }
            this.urpHelper = urpHelper;
            // The id's ToString() text is the folder name, so id text L1 gives the folder L1 under
            // IOLIST_SAFETY_IO_FOLDER_PATH.
            safetyIOListPath = PathExtension.Combine(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH, safetyIOListId.ToString());

            Root = urpHelper.CreateUrp(safetyIOListPath);
            SafetyIOListMeta = urpHelper.CreateUrp(PathExtension.Combine(safetyIOListPath, "SafetyIOListMeta.xml"));
            SafetyIOList = urpHelper.CreateUrp(PathExtension.Combine(safetyIOListPath, "SafetyIOList.sqlite"));
            ColumnMappingConfiguration = urpHelper.CreateUrp(PathExtension.Combine(safetyIOListPath, "ColumnMappingConfiguration.xml"));
        }
    }
}
