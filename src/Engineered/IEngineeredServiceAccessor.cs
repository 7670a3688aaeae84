/*
 * Declares the accessor that containers bind to through BindAcccessor, and it mirrors much of
 * IEngineeredService. Its methods take no ProjectId or AccessLibVersion, return their value
 * directly rather than a ServiceResult, and identify files by Urp instead of Rpr. IsLatest is
 * overloaded by token type, and most data kinds have both a token form and a Urp-list form of
 * GetLatest.
 */
using System.Collections.Generic;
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
	public interface IEngineeredServiceAccessor
	{
		bool IsLatest(ITagParameterToken token);
		ITagParameterStocker GetLatestTagParameterStocker(ITagParameterToken token);
		ITagParameterStocker GetLatestTagParameterStocker(IList<Urp> fileList);

		bool IsLatest(IGenericNameToken token);
		IGenericNameStocker GetLatestGenericNameStocker(IGenericNameToken token);
		IGenericNameStocker GetLatestGenericNameStocker(IList<Urp> fileList);

		/// <summary>
		/// A single IsLatest and GetLatestIOStocker set covers IO, while SIO appears here only in
		/// its source lookup.
		/// </summary>
		bool IsLatest(IIOToken ioDataToken);
		IIOStocker GetLatestIOStocker(IIOToken ioDataToken);
		IIOStocker GetLatestIOStocker(IList<Urp> fileList);
		IList<Urp> GetURPListRelatedSourceForIO(SourceId sourceId);
		IList<Urp> GetURPListRelatedSourceForSIO(SourceId sourceId);
		/// <summary>
		/// Takes no AccessLibVersion, unlike the service operation of the same name.
		/// </summary>
		IList<Urp> GetSafetyIOLists(SystemProjectName rsProject, StationName scs);

		bool IsLatest(IIOMToken ioDataToken);
		IIOMStocker GetLatestIOMStocker(IIOMToken ioDataToken);
		IIOMStocker GetLatestIOMStocker(IList<Urp> fileList);

		bool IsLatest(ICommunicationDataToken token);
		ICommunicationDataStocker GetLatestCommunicationDataStocker(
			ICommunicationDataToken token);
		ICommunicationDataStocker GetLatestCommunicationDataStocker(
			IList<Urp> fileList);
		IList<Urp> GetUrpListRelatedSourceForCommData(SourceId sourceId);
		IList<Urp> GetUrpListRelatedSourceForSafetyCommData(SourceId sourceId);
		/// <summary>
		/// Takes no AccessLibVersion, unlike the service operation of the same name.
		/// </summary>
		IList<Urp> GetSafetyCommDataLists(SystemProjectName rsProject, StationName scs);

		bool IsLatest(IAlarmAttributeToken alarmAttributeToken);
		IAlarmAttributeStocker GetLatestAlarmAttributeStocker(
			IAlarmAttributeToken alarmAttributeToken);
		IAlarmAttributeStocker GetLatestAlarmAttributeStocker(IList<Urp> fileList);

		/// <summary>
		/// Rules have only a filter-based getter, as in the service contract.
		/// </summary>
		IRuleStocker GetLatestRuleStocker(IList<SignalFilterKeys> filterList);

		bool IsLatest(ITuningParameterToken token);
		ITuningParameterStocker GetLatestTuningParameterStocker(ITuningParameterToken token);
		ITuningParameterStocker GetLatestTuningParameterStocker(IList<Urp> fileList);

		/// <summary>
		/// The publisher is returned as object, so callers must cast it before using its events.
		/// </summary>
		object GetCommitEventPublisher();
	}
}
