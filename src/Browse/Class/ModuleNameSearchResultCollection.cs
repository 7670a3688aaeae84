using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// A class that represents all search results of Module name.
    /// </summary>
    public class ModuleNameSearchResultCollection
    {
        #region Properties
        /// <summary>
        /// Gets all folders of search results of a module name.
        /// <para>Returns empty if no the result.</para>
        /// </summary>
        public IEnumerable<IClassFolderInfo> Folders { get; private set; }

        /// <summary>
        /// Gets all modules of search results of a module name.
        /// <para>Returns empty if no the result.</para>
        /// </summary>
        public IEnumerable<IClassModuleInfo> Modules { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="folders">Class folder information</param>
        /// <param name="modules">Class module information</param>
        internal ModuleNameSearchResultCollection(IEnumerable<IClassFolderInfo> folders, IEnumerable<IClassModuleInfo> modules)
        {
            // The sequences are kept as passed in. A lazy enumerable is therefore re-evaluated on
            // each enumeration, and a null argument is stored as null.
            this.Folders = folders;
            this.Modules = modules;
        }
        #endregion
    }
}
