/*
 * Places one communication-data list in a folder named by its id, directly under the comm-data
 * folder, and derives Urps for its three files. Unlike the module sets, there is no two-character
 * folder level.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;

    public class CommDataListUrpSet : ICommDataListUrpSet
    {
        #region - ICommDataListUrpSet Members -

        public Urp Root { get; private set; }
        public Urp CommDataMeta { get; private set; }
        public Urp CommDataList { get; private set; }
        public Urp ColumnMappingConfiguration { get; private set; }

        /// <summary>
        /// Returns the meta, SQLite list and column-mapping files in that order; the folder Root is
        /// not included.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var filePaths = new List<Urp>();
            filePaths.Add(this.CommDataMeta);
            filePaths.Add(this.CommDataList);
            filePaths.Add(this.ColumnMappingConfiguration);

            return filePaths;
        }

        #endregion

        /// <summary>
        /// The file names are fixed, so every list folder holds files with the same three names.
        /// </summary>
        private static readonly string COMMDATALIST_META_FILE_NAME = @"CommDataMeta.xml";
        private static readonly string COMMDATALIST_FILE_NAME = @"CommDataList.sqlite";
        private static readonly string COLUMN_MAPPING_CONF_FILE_NAME = @"ColumnMappingConfiguration.xml";
        private IUrpHelper urpHelper;
        private string commDataListPath;
        public CommDataListUrpSet(CommDataListId commDataListId, IUrpHelper urpHelper)
        {
            // Null check.
            if (commDataListId == null)
            {
                throw new ArgumentNullException("commDataListId");
            }

            // The id is checked first, so when both arguments are null the exception names
            // commDataListId.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            // For example, id "L7" gives IOLIST_COMMDATA_FOLDER_PATH/L7, and the three file Urps
            // below are built on this path.
            this.commDataListPath = FolderStructureDefinition.IOLIST_COMMDATA_FOLDER_PATH.Combine(commDataListId.ToString());

            Root = urpHelper.CreateUrp(this.commDataListPath);
            CommDataMeta = urpHelper.CreateUrp(this.commDataListPath.Combine(CommDataListUrpSet.COMMDATALIST_META_FILE_NAME));
            CommDataList = urpHelper.CreateUrp(this.commDataListPath.Combine(CommDataListUrpSet.COMMDATALIST_FILE_NAME));
            ColumnMappingConfiguration = urpHelper.CreateUrp(this.commDataListPath.Combine(CommDataListUrpSet.COLUMN_MAPPING_CONF_FILE_NAME));
        }
    }
}
