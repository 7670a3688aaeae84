using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// Groups the three sequence library kinds of a station. Each kind has a list of files plus one
    /// assignment file.
    /// </summary>
    public interface ISequenceLibraryInfoCollection
    {
        #region Property

        /// <summary>
        /// Gets the sfc sequence list.
        /// SfC sequence files
        /// </summary>
        IEnumerable<SequenceLibraryInfo> SfcSequenceList { get; }

        /// <summary>
        /// Gets the sfc sequence assignment.
        /// SfC sequence assignment file
        /// </summary>
        Urp SfcSequenceAssignment { get; }

        /// <summary>
        /// Gets the SEBOL user function list.
        /// SEBOL user function files
        /// </summary>
        IEnumerable<SequenceLibraryInfo> SebolUserFunctionList { get; }

        /// <summary>
        /// Gets the SEBOL user function assignment.
        /// SEBOL user function assignment file
        /// </summary>
        Urp SebolUserFunctionAssignment { get; }

        /// <summary>
        /// Gets the unit procedure list.
        /// Unit procedure files
        /// </summary>
        IEnumerable<SequenceLibraryInfo> UnitProcedureList { get; }

        /// <summary>
        /// Gets the unit procedure assignment.
        /// Unit procedure assignment file
        /// </summary>
        Urp UnitProcedureAssignment { get; }

        /// <summary>
        /// Gets the ALL file.
        /// </summary>
        IEnumerable<SequenceLibraryInfo> All { get; }
        #endregion
    }
}
