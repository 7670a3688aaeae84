/*
 * Names the Urps of one safety communication data list: its folder, named by the list id under the
 * safety comm data folder, and three files in it, a meta XML, a SQLite list and a column mapping
 * XML. All four are built in the constructor. GetAllFileUrps returns the three files without the
 * folder.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SafetyCommDataListUrpSet : ISafetyCommDataListUrpSet
    {
        public Urp SafetyCommDataMeta { get; private set; }
        public Urp SafetyCommDataList { get; private set; }
        public Urp ColumnMappingConfiguration { get; private set; }
        public Urp Root { get; private set; }
        /// <summary>
        /// The order is meta, list, then column mapping, in a new list on each call.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            List<Urp> urps = new List<Urp>();
            urps.Add(SafetyCommDataMeta);
            urps.Add(SafetyCommDataList);
            urps.Add(ColumnMappingConfiguration);
            return urps;
        }

        public SafetyCommDataListUrpSet(SafetyCommDataListId safetyCommDataListId, IUrpHelper urpHelper)
        {
            string commDataListPath = PathExtension.Combine(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH, safetyCommDataListId.ToString());

            Root = urpHelper.CreateUrp(commDataListPath);
            SafetyCommDataMeta = urpHelper.CreateUrp(PathExtension.Combine(commDataListPath, "SafetyCommDataMeta.xml"));
            SafetyCommDataList = urpHelper.CreateUrp(PathExtension.Combine(commDataListPath, "SafetyCommDataList.sqlite"));
            ColumnMappingConfiguration = urpHelper.CreateUrp(PathExtension.Combine(commDataListPath, "ColumnMappingConfiguration.xml"));
        }
    }
}
