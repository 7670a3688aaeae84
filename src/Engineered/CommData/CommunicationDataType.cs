namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	/// <summary>
	/// This represents the type of Communication Data Container.
	/// Namely, CI/O or safety CI/O. In addition, each type has three container.
	/// </summary>
	/// <seealso cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData.ICommunicationDataContainer"/>
	/// <seealso cref="Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.EngineeredServiceType"/>
	public enum CommunicationDataType
	{
		/// <summary>
		/// The numeric values are fixed and may be stored or compared as numbers, so they must not
		/// be renumbered.
		/// </summary>
		ProgramDefinitions = 0,
		CommunicationDefinitions = 1,
		SignalDefinitions = 2,
		/// <summary>
		/// Kinds the table writers name (CIOSQLiteReaderWriter, SCIOSQLiteReaderWriter) but no
		/// layout gives a table to, so no row carries them.
		/// </summary>
		Signal = 3,
		AlarmInformation = 4
	}
}
