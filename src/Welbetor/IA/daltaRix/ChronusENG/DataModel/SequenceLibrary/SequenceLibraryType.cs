namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.SequenceLibrary
{
    /// <summary>
    /// Kind of set a sequence library belongs to.
    /// </summary>
    public enum SequenceLibraryType
    {
        /// <summary>SEBOL user function set.</summary>
        SEBOLUserFunctionSet,

        /// <summary>SFC sequence set.</summary>
        SFCSequenceSet,

        /// <summary>Unit procedure set.</summary>
        UnitProcedureSet
    }
}
