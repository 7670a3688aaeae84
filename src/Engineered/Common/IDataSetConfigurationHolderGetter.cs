namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	/// <summary>
	/// Returns the concrete configuration holder for each data kind.
	/// </summary>
	public interface IDataSetConfigurationHolderGetter
	{
		/// <summary>
		/// These return concrete holder types, so callers can reach members of each kind that the
		/// interface lacks.
		/// </summary>
		DataSetConfigurationHolderForAlarmAttribute GetDataSetConfigurationHolderForAlarmAttribute();
		DataSetConfigurationHolderForAlarmProfile GetDataSetConfigurationHolderForAlarmProfile();
		DataSetConfigurationHolderForCIO GetDataSetConfigurationHolderForCIO();

		DataSetConfigurationHolderForIOM GetDataSetConfigurationHolderForIOM();

		DataSetConfigurationHolderForModuleRule GetDataSetConfigurationHolderForModuleRule();
		DataSetConfigurationHolderForPIO GetDataSetConfigurationHolderForPIO();
		DataSetConfigurationHolderForTagParameter GetDataSetConfigurationHolderForTagParameter();
		DataSetConfigurationHolderForTuningParameter GetDataSetConfigurationHolderForTuningParameter();
		DataSetConfigurationHolderForSIO GetDataSetConfigurationHolderForSIO();

		DataSetConfigurationHolderForSIOM GetDataSetConfigurationHolderForSIOM();

		/// <summary>
		/// Get the SCIO configuration holder.
		/// </summary>
		/// <returns>The data set configuration holder.</returns>
		DataSetConfigurationHolderForSCIO GetDataSetConfigurationHolderForSCIO();

		/// <summary>
		/// Get the FCSSwitchMessage configuration holder.
		/// </summary>
		/// <returns>The data set configuration holder.</returns>
		DataSetConfigurationHolderForFCSSwitchMessage GetDataSetConfigurationHolderForFCSSwitchMessage();
	    
        /// <summary>
        /// Get the ModuleRuleOperationForIOUpdateStates configuration holder.
        /// </summary>
        /// <returns>The data set configuration holder.</returns>
       DataSetConfigurationHolderForModuleRuleIOUpdateStates GetDataSetConfigurationHolderForModuleRuleIOUpdateStates();
    }
}
