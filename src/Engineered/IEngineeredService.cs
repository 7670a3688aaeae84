/*
 * Defines the WCF service contract through which engineered data is read from the server, with
 * most operations scoped by a ProjectId. Most data kinds follow one pattern: IsLatestBy...Token
 * reports whether a token is current, GetLatest...StockerByToken returns a stocker for a token,
 * and ...ByRpr returns one for an explicit Rpr list. Every operation returns a ServiceResult and
 * delivers its payload through an out parameter, which WCF sends back in the reply. The
 * interface-level ServiceKnownType attributes register concrete token and stocker classes so the
 * serializer can handle the interface-typed parameters.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Rule;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	/// <summary>
	/// サーバー エンジニアリングデータアクセスサービスコントラクトインターフェース定義
	/// </summary>
	[ServiceContract]
	[ServiceKnownType(typeof(TagParameterToken))]
	[ServiceKnownType(typeof(TagParameterStocker))]
	[ServiceKnownType(typeof(AlarmAttributeToken))]
	[ServiceKnownType(typeof(AlarmAttributeStocker))]
	[ServiceKnownType(typeof(IOToken))]
	[ServiceKnownType(typeof(IOStocker))]
	[ServiceKnownType(typeof(IOMToken))]
	[ServiceKnownType(typeof(IOMStocker))]
	[ServiceKnownType(typeof(RuleStocker))]
	[ServiceKnownType(typeof(CommunicationDataToken))]
	[ServiceKnownType(typeof(CommunicationDataStocker))]
	[ServiceKnownType(typeof(TuningParameterToken))]
	[ServiceKnownType(typeof(TuningParameterStocker))]
	[ServiceKnownType(typeof(Rpr))]
	[ServiceKnownType(typeof(SourceId))]
	public interface IEngineeredService : ISustainableChannel
	{
		/// <summary>
		/// The answer arrives in value, separately from the ServiceResult status, so a caller has
		/// to check both.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByIOToken(
			ProjectId projectId, IIOToken ioDataToken, out bool value);

		/// <summary>
		/// Returns the latest IO stocker for a token, while IsLatestByIOToken gives only the
		/// yes-or-no answer for that token.
		/// </summary>
		[OperationContract]
		ServiceResult GetLatestIOStockerByToken(
			ProjectId projectId, IIOToken ioDataToken, out IIOStocker value);

		/// <summary>
		/// Chooses the files by an explicit Rpr list instead of a token.
		/// </summary>
		[OperationContract]
		ServiceResult GetLatestIOStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out IIOStocker value);

		/// <summary>
		/// Returns the Rpr values of IO files related to a SourceId, in the same list type that
		/// GetLatestIOStockerByRpr accepts.
		/// </summary>
		[OperationContract]
		ServiceResult GetRprListRelatedSourceForIO(
			ProjectId projectId, SourceId sourceId, out IList<Rpr> value);

		/// <summary>
		/// The SIO operations mirror the four IO operations but also take an AccessLibVersion,
		/// which the plain IO forms do not take.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByIOTokenForSIO(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IIOToken ioDataToken, out bool value);

		[OperationContract]
		ServiceResult GetLatestIOStockerByTokenForSIO(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IIOToken ioDataToken, out IIOStocker value);

		[OperationContract]
		ServiceResult GetLatestIOStockerByRprForSIO(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IList<Rpr> fileList, out IIOStocker value);

		[OperationContract]
		ServiceResult GetRprListRelatedSourceForSIO(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			SourceId sourceId, out IList<Rpr> value);

		/// <summary>
		/// Returns an Rpr list for a system project and station name pair, with the same parameters
		/// as GetSafetyCommDataLists.
		/// </summary>
		[OperationContract]
		ServiceResult GetSafetyIOLists(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			SystemProjectName rsProject, StationName scs, out IList<Rpr> value);

		/// <summary>
		/// The IOM operations follow the IO pattern but have no source-related Rpr lookup.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByIOMToken(
			ProjectId projectId, IIOMToken ioDataToken, out bool value);

		[OperationContract]
		ServiceResult GetLatestIOMStockerByToken(
			ProjectId projectId, IIOMToken ioDataToken, out IIOMStocker value);

		[OperationContract]
		ServiceResult GetLatestIOMStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out IIOMStocker value);

		/// <summary>
		/// The SIOM forms add an AccessLibVersion to each of the three IOM operations.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByIOMTokenForSIOM(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IIOMToken ioDataToken, out bool value);

		[OperationContract]
		ServiceResult GetLatestIOMStockerByTokenForSIOM(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IIOMToken ioDataToken, out IIOMStocker value);

		[OperationContract]
		ServiceResult GetLatestIOMStockerByRprForSIOM(
			ProjectId projectId, AccessLibVersion accessLibVersion,
			IList<Rpr> fileList, out IIOMStocker value);

		/// <summary>
		/// The communication data operations follow the IO pattern, including a source-related Rpr
		/// lookup, and none of them takes an AccessLibVersion.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByCommunicationDataToken(
			ProjectId projectId, ICommunicationDataToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestCommunicationDataStockerByToken(
			ProjectId projectId, ICommunicationDataToken token, out ICommunicationDataStocker value);

		[OperationContract]
		ServiceResult GetLatestCommunicationDataStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value);

		[OperationContract]
		ServiceResult GetRprListRelatedSourceForCommData(
			ProjectId projectId, SourceId sourceId, out IList<Rpr> value);

		/// <summary>
		/// The safety communication data operations repeat those four with the same token and
		/// stocker types, so only the operation names tell them apart.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestBySafetyCommunicationDataToken(
			ProjectId projectId, ICommunicationDataToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestSafetyCommunicationDataStockerByToken(
			ProjectId projectId, ICommunicationDataToken token, out ICommunicationDataStocker value);

		[OperationContract]
		ServiceResult GetLatestSafetyCommunicationDataStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out ICommunicationDataStocker value);

		[OperationContract]
		ServiceResult GetRprListRelatedSourceForSafetyCommData(
			ProjectId projectId, SourceId sourceId, out IList<Rpr> value);

		/// <summary>
		/// This call takes an AccessLibVersion, unlike the other safety communication data
		/// operations, which matches GetSafetyIOLists.
		/// </summary>
		[OperationContract]
		ServiceResult GetSafetyCommDataLists(
			ProjectId projectId, AccessLibVersion accessLibVersion, SystemProjectName rsProject, StationName scs, out IList<Rpr> value);

		/// <summary>
		/// The tag parameter operations follow the token, stocker and Rpr pattern.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByTagParameterToken(
			ProjectId projectId, ITagParameterToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestTagParameterStockerByToken(
			ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value);

		[OperationContract]
		ServiceResult GetLatestTagParameterStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value);

		/// <summary>
		/// The WithRefTag forms take the same inputs and return the same stocker type as the plain
		/// forms.
		/// </summary>
		[OperationContract]
		ServiceResult GetLatestTagParameterStockerByTokenWithRefTag(
			ProjectId projectId, ITagParameterToken token, out ITagParameterStocker value);

		[OperationContract]
		ServiceResult GetLatestTagParameterStockerByRprWithRefTag(
			ProjectId projectId, IList<Rpr> fileList, out ITagParameterStocker value);

		/// <summary>
		/// The generic name operations follow the same three-call pattern.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByGenericNameToken(
			ProjectId projectId, IGenericNameToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestGenericNameStockerByToken(
			ProjectId projectId, IGenericNameToken token, out IGenericNameStocker value);

		[OperationContract]
		ServiceResult GetLatestGenericNameStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out IGenericNameStocker value);

		/// <summary>
		/// The alarm attribute operations follow the same three-call pattern.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByAlarmAttributeToken(
			ProjectId projectId, IAlarmAttributeToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestAlarmAttributeStockerByToken(
			ProjectId projectId, IAlarmAttributeToken token, out IAlarmAttributeStocker value);

		[OperationContract]
		ServiceResult GetLatestAlarmAttributeStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out IAlarmAttributeStocker value);

		/// <summary>
		/// The tuning parameter operations follow the same three-call pattern.
		/// </summary>
		[OperationContract]
		ServiceResult IsLatestByTuningParameterToken(
			ProjectId projectId, ITuningParameterToken token, out bool value);

		[OperationContract]
		ServiceResult GetLatestTuningParameterStockerByToken(
			ProjectId projectId, ITuningParameterToken token, out ITuningParameterStocker value);

		[OperationContract]
		ServiceResult GetLatestTuningParameterStockerByRpr(
			ProjectId projectId, IList<Rpr> fileList, out ITuningParameterStocker value);

		/// <summary>
		/// Rules have no token check and no Rpr form, and the stocker is selected by a list of
		/// SignalFilterKeys instead.
		/// </summary>
		[OperationContract]
		ServiceResult GetLatestRuleStocker(
			ProjectId projectId, IList<SignalFilterKeys> filterList, out IRuleStocker value);

		/// <summary>
		/// Takes no ProjectId. The request maps string keys to DataSetConfigurationVersion values,
		/// and the reply maps string keys to IDataSetConfigurationHolder. The known types listed
		/// here apply to this operation only and name the concrete holders the serializer may find
		/// in the returned dictionary.
		/// </summary>
		[OperationContract]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForAlarmAttribute))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForAlarmProfile))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForCIO))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForIOM))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForModuleRule))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForPIO))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForTagParameter))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForTuningParameter))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForSIO))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForSIOM))]
		[ServiceKnownType(typeof(DataSetConfigurationHolderForSCIO))]
		ServiceResult GetDataSetConfigurations(
			Version.AccessLibVersion accessLibVersion,
			IDictionary<string, DataSetConfigurationVersion> requestingDataSetConf,
			out IDictionary<string, IDataSetConfigurationHolder> consequentDataSetConf);
	}
}
