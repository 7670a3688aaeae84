/*
 * Holds communication data in stockers obtained per Urp file and hands out view collections of one
 * CommunicationDataType plus check-out tokens, for all files or for a given Urp list. It records
 * modified files, which can be cleared per list or entirely, and raises check-out notices through
 * the handler that carries a sender.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataContainer : IContainerBase, IDisposable
	{
		event IODataNotifyCheckOutFilesEventHandler_ OnNotifyCheckOutFiles_;

		ICommunicationDataStocker GetCommunicationDataStocker( Urp filePath );
		/// <summary>
		/// isOverwrite defaults to true, the opposite of the alarm attribute container's setter.
		/// </summary>
		void SetEngineeredDataStocker(ICommunicationDataStocker stocker , bool isOverwrite = true );

    ICommunicationDataCollection GetCommunicationDataViewCollection(CommunicationDataType type, IList<Urp> fileList);

    ICommunicationDataCollection GetCommunicationDataViewCollection(CommunicationDataType type);

    ICommunicationDataToken GetToken();

    ICommunicationDataToken GetToken(IList<Urp> fileList);

    IList<Urp> GetModifiedFileList();

    IList<Urp> GetAllFileList();

    bool HasUrp(Urp filePath);
    void ClearModifiedFileList(IList<Urp> fileList);
    void ClearModifiedFileList();
	}
}
