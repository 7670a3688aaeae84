/*
 * Holds alarm attribute data behind an engineered data stocker and hands out view collections and
 * check-out tokens, for every file or for a given Urp list. It keeps a record of modified files,
 * which can be cleared for a list or in full, and it exposes a check-out notification event.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
	public interface IAlarmAttributeContainer : IContainerBase, IDisposable
	{
		event NotifyCheckOutFilesEventHandler OnNotifyCheckOutFiles;

		void SetUrpHelper(Urp_.IUrpHelper urpHelper);

		/// <summary>
		/// IsOverwite defaults to false here, while the communication data container's stocker
		/// setter defaults its flag to true.
		/// </summary>
		void SetEngineeredDataStocker( IAlarmAttributeStocker alarmAttributeStocker , bool IsOverwite = false);

		IAlarmAttributeCollection GetAlarmAttributeViewCollection(IList<Urp> fileList);

		IAlarmAttributeCollection GetAlarmAttributeViewCollection();

		IAlarmAttributeToken GetToken();

		IAlarmAttributeToken GetToken(IList<Urp> fileList); 

		IList<Urp> GetModifiedFileList();

		IList<Urp> GetAllFileList();

		bool HasUrp(Urp filePath);
		void ClearModifiedFileList(IList<Urp> fileList);
		void ClearModifiedFileList();
	}

}
