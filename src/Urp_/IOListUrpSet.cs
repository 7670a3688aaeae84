namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    /// <summary>
    /// IOList Urp set containing all urp path for specific IOList
    /// </summary>
    public class IOListUrpSet : IIOListUrpSet, IUrpSet
    {
        /// <summary>
        /// The IO list meta file name
        /// </summary>
        private static readonly string IOLIST_META_FILE_NAME = "IOListMeta.xml";

        /// <summary>
        /// The IO list file name
        /// </summary>
        private static readonly string IOLIST_FILE_NAME = "IOList.sqlite";

        /// <summary>
        /// The column mapping configuration file name
        /// </summary>
        private static readonly string COLUMN_MAPPING_CONF_FILE_NAME = "ColumnMappingConfiguration.xml";

        /// <summary>
        /// The urp helper
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// The IOList path
        /// </summary>
        private string ioListPath;

        /// <summary>
        /// Gets The root Urp of IOList set
        /// </summary>
        /// <value>
        /// The root.
        /// </value>
        public Urp Root
        {
            // Folder of this one IO list: the IO folder path plus the id text, for example
            // Data\Design\System\IOList\IO\<id>.
            get;
            private set;
        }

        /// <summary>
        /// Gets The iolist meta urp.
        /// </summary>
        /// <value>
        ///  iolist meta urp.
        /// </value>
        public Urp IOListMeta
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The iolist urp.
        /// </summary>
        /// <value>
        /// iolist urp.
        /// </value>
        public Urp IOList
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets The column mapping configuration urp.
        /// </summary>
        /// <value>
        /// column mapping configuration urp.
        /// </value>
        public Urp ColumnMappingConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets all file urps.
        /// </summary>
        /// <returns>a collection of all file urps</returns>
        public IList<Urp> GetAllFileUrps()
        {
            // Returns only the three files. Root is a folder and is left out. A new list is built
            // on every call, so callers may change it freely.
            List<Urp> urpList = new List<Urp>();

            urpList.Add(this.IOListMeta);
            urpList.Add(this.IOList);
            urpList.Add(this.ColumnMappingConfiguration);

            return urpList;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IOListUrpSet"/> class.
        /// </summary>
        /// <param name="ioListId">The IO list identifier.</param>
        /// <param name="urpHelper">The urp helper.</param>
        /// <exception cref="System.ArgumentNullException">
        /// ioListId
        /// or
        /// urpHelper
        /// </exception>
        public IOListUrpSet(IOListId ioListId, IUrpHelper urpHelper)
        {
            // Both arguments are checked before any field is set, so a failed constructor never
            // leaves a half-built set.
            if (ioListId == null)
            {
                throw new System.ArgumentNullException("ioListId");
            }

            if (urpHelper == null)
            {
                throw new System.ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;
            // The folder name comes from ioListId.ToString(), so that text must be stable and
            // usable as a path segment.
            this.ioListPath = PathExtension.Combine(FolderStructureDefinition.IOLIST_IO_FOLDER_PATH, ioListId.ToString());
            this.Root = urpHelper.CreateUrp(ioListPath);

            // All three files sit directly in the list folder. These file names are fixed, so
            // every IO list folder holds the same set of names.
            this.IOListMeta = urpHelper.CreateUrp(PathExtension.Combine(this.ioListPath, IOLIST_META_FILE_NAME));
            this.IOList = urpHelper.CreateUrp(PathExtension.Combine(this.ioListPath, IOLIST_FILE_NAME));
            this.ColumnMappingConfiguration = urpHelper.CreateUrp(PathExtension.Combine(this.ioListPath, COLUMN_MAPPING_CONF_FILE_NAME));
        }
    }
}
