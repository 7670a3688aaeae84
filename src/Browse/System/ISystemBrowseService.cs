/*
 * Entry point for browsing a system. It lists CI lists and IO lists, returns the project group and
 * IO parameter profile as types the caller chooses, checks whether lists are up to date, and
 * searches by name or by column value.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public interface ISystemBrowseService
    {
        #region メソッド

        IEnumerable<ICIListInfo> GetCILists();

        /// <summary>
        /// The caller picks the element type through T; only the class constraint restricts it.
        /// </summary>
        IEnumerable<T> GetIOLists<T>() where T : class;
        IEnumerable<T> GetIOLists<T>(out bool isUpdated) where T : class;

        T GetProjectGroup<T>() where T : class;
        /// <summary>
        /// The target is a flags value, so one call can cover several list kinds at once.
        /// </summary>
        bool IsLatest(LatestCheckTarget target);

        SystemNameSearchResultCollection SearchByName(string value);

        /// <summary>
        /// Results come back keyed by SearchByColumnValueTarget, one collection per key.
        /// </summary>
        IDictionary<SearchByColumnValueTarget, SystemNameSearchResultCollection> SearchByColumnValue(IEnumerable<SearchByColumnValueTarget> targets, string value);

        T GetIOParameterProfile<T>() where T : class;

        #endregion
    }
}
