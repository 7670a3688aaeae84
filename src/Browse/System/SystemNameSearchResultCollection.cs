/*
 * Wraps a list of system name search results as a serializable data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    [DataContract]
    public class SystemNameSearchResultCollection
    {
        [DataMember]
        public IList<SystemNameSearchResult> Results
        {
            get;
            private set;
        }

        /// <summary>
        /// Starts with an empty list, so Results is not null after this constructor.
        /// </summary>
        public SystemNameSearchResultCollection()
        {
            this.Results = new List<SystemNameSearchResult>();
        }

        /// <summary>
        /// Stores the given list itself, not a copy, so later changes to it show through Results.
        /// </summary>
        public SystemNameSearchResultCollection(IList<SystemNameSearchResult> results)
        {
            ArgumentChecker.CheckNull(results, "results");
            this.Results = results;
        }
    }
}
