/*
 * Ties a system station to the Urp of its FCS sequence library file and a last-modified token, all
 * of which are required.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    internal class SequenceLibraryAssignment : ISequenceLibraryAssignment
    {
        public SystemStationId SystemStationId { get; private set; }
        public Urp FCSSequenceLibraryFileUrp { get; private set; }
        public string LastModifiedToken { get; private set; }

        public SequenceLibraryAssignment(SystemStationId systemStationId,
            Urp fcsSequenceLibraryFileUrp, string lastModifiedToken)
        {
            ArgumentChecker.CheckNull(systemStationId, "systemStationId");
            ArgumentChecker.CheckNull(fcsSequenceLibraryFileUrp, "fcsSequenceLibraryFileUrp");
            // The token must also be non-empty, while the station id and the Urp only have to be
            // non-null.
            ArgumentChecker.CheckNullOrEmpty(lastModifiedToken, "lastModifiedToken");

            SystemStationId = systemStationId;
            FCSSequenceLibraryFileUrp = fcsSequenceLibraryFileUrp;
            LastModifiedToken = lastModifiedToken;
        }
    }
}
