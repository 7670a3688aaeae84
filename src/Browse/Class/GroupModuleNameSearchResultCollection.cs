using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// A class that represents all search results of Group Module name.
    /// </summary>
    public class GroupModuleNameSearchResultCollection
    {
        #region Properties
        /// <summary>
        /// Gets all folders of search results of a group module name.
        /// <para>Returns empty if no the result.</para>
        /// </summary>
        public IEnumerable<IClassFolderInfo> Folders { get; private set; }

        /// <summary>
        /// Gets all modules of search results of a group module name.
        /// <para>Returns empty if no the result.</para>
        /// </summary>
        public IEnumerable<IClassModuleInfo> Modules { get; private set; }

        /// <summary>
        /// Gets all group modules of search results of a group module name.
        /// <para>Returns empty if no the result.</para>
        /// </summary>
        public IEnumerable<IGroupClassModuleInfo> GroupModules { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="folders">Class folder information</param>
        /// <param name="modules">Class module information</param>
        /// <param name="groupModules">Group module information</param>
        internal GroupModuleNameSearchResultCollection(IEnumerable<IClassFolderInfo> folders, IEnumerable<IClassModuleInfo> modules, IEnumerable<IGroupClassModuleInfo> groupModules)
        {
            // The collections are stored as given, with no copy or null check. The promise that an
            // empty result yields an empty sequence depends on the internal caller passing empty
            // collections rather than null.
            this.Folders = folders;
            this.Modules = modules;
            this.GroupModules = groupModules;
        }
        #endregion
    }
}
