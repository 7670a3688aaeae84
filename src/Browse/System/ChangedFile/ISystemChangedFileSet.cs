/*
 * Changed-file set for a whole system, built on the revision layer's IChangedFileSet. It is split
 * into one typed subset per area: CI lists, IO lists, IO profiles, VP projects, and FCS, HIS, RS
 * project and SCS data.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.VPProject.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    public interface ISystemChangedFileSet : Revision.IChangedFileSet
    {
        #region Property

        CIListChangedFileSet      CIList       { get; }
        IOListChangedFileSet      IOList       { get; }
        IOProfileChangedFileSet   IOProfile    { get; }
        VPProjectChangedFileSet   VPProject    { get; }

        FCSChangedFileSet         FCS          { get; }
        HISChangedFileSet         HIS          { get; }
        RSProjectChangedFileSet   RSProject    { get; }
        SCSChangedFileSet         SCS          { get; }

        #endregion

        #region Method

        /// <summary>
        /// Takes a SystemProjectType, either VP or RS. It yields station-scoped records, each
        /// carrying a project id, a station id and a station name.
        /// </summary>
        IEnumerable<IStationChangedFileInfo> GetGenerationStatusFilesOfStation(SystemProjectType sysPjtType);

        #endregion
    }
}
