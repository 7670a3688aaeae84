/*
 * Carries an IO parameter profile's id and last-modified token, its project and station names
 * (either may be absent), its IO list name, and its obsolete IO signal ids grouped by Urp. All of
 * these are set once in the constructor. IsStation is the one derived value.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    public class IOParameterProfileUpdateInfo : IIOParameterProfileUpdateInfo
    {
        public IOParameterProfileId Id { get; private set; }
        public IOParameterProfileModifiedToken LastModifiedToken { get; private set; }
        public SystemProjectName ProjectName { get; private set; }
        public StationName StationName { get; private set; }
        public string IOListName { get; private set; }
        public IDictionary<Urp, IEnumerable<Engineered.Common.IOSignalId>> ObsoleteIOSignals { get; private set; }

        public bool IsStation
        {
            get
            {
                // True only when both names are present. For example, a project name with a null
                // station name gives false, and so does the reverse.
                if (ProjectName != null && StationName != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Every argument is stored as given, with no null checks. The obsolete-signal dictionary
        /// is kept by reference, not copied.
        /// </summary>
        public IOParameterProfileUpdateInfo(IOParameterProfileId id, IOParameterProfileModifiedToken lastModifiedToken, SystemProjectName projectName, StationName stationName, string iOListName, IDictionary<Urp, IEnumerable<Engineered.Common.IOSignalId>> obsoleteIOSignals)
        {
            Id = id;
            LastModifiedToken = lastModifiedToken;
            ProjectName = projectName;
            StationName = stationName;
            IOListName = iOListName;
            ObsoleteIOSignals = obsoleteIOSignals;
        }
    }
}
