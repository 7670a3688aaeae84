namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	/// <summary>
	/// Creates containers per engineered data type; SIO, SIOM and safety communication data have
	/// their own containers.
	/// </summary>
	public interface IEngineeredContainerFactory
	{
		/// <summary>
		/// create new instance of ITagParameterContainer
		/// </summary>
		TagParameter.ITagParameterContainer CreateTagParameterContainerInstance();

		/// <summary>
		/// create new instance of IGenericNameContainer
		/// </summary>
		GenericName.IGenericNameContainer CreateGenericNameContainer();

		/// <summary>
		/// create new instance of IIOContainer
		/// </summary>
		IO.IIOContainer CreateIOContainer();

		/// <summary>
		/// create new instance of SIO container
		/// </summary>
		IO.IIOContainer CreateSIOContainer();

		/// <summary>
		/// create new instance of IIOMContainer
		/// </summary>
		IOM.IIOMContainer CreateIOMContainer();

		/// <summary>
		/// create new instance of IIOMContainer
		/// </summary>
		IOM.IIOMContainer CreateSIOMContainer();

		/// <summary>
		/// create new instance of IAlarmAttributeContainer
		/// </summary>
		AlarmAttribute.IAlarmAttributeContainer CreateAlarmAttributeContainer();

		/// <summary>
		/// create new instance of CommunicationDataContatainer
		/// </summary>
		CommData.ICommunicationDataContainer CreateCommunicationDataContainerInstance();

		/// <summary>
		/// create new instance of SafetyCommunicationDataContatainer
		/// </summary>
		CommData.ICommunicationDataContainer CreateSafetyCommunicationDataContainerInstance();

		/// <summary>
		/// create new instance of ITuningParameterContainer
		/// </summary>
		TuningParameter.ITuningParameterContainer CreateTuningParameterContainerInstance();

	}
}
