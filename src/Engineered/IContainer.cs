/*
 * Declares a container of engineered data that holds file info keyed by Rpr and column info keyed
 * by name. It is filled from an IEngineeredDataStocker or a partial container, and both setters
 * return an EngineeredContainerUpdatedEventArg. The container also tracks modified files by Urp,
 * edits rows, and takes commit results through OnCommitCompleted.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	public interface IContainer
	{
		Common.EngineeredServiceType ContainerType { get; }
		Dictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; }
		Dictionary<string, ColumnInfo> ColumnInfoDic { get; }
		Welbetor.IA.daltaRix.ChronusENG.Services.Urp_.IUrpHelper UrpHelper { get; }

		EngineeredContainerUpdatedEventArg SetEngineeredDataStocker(IEngineeredDataStocker stocker);
		IEngineeredFileToken GetToken();
		/// <summary>
		/// Each token or stocker getter has an overload taking a Urp list, which names the files
		/// the request covers.
		/// </summary>
		IEngineeredFileToken GetToken(IList<Urp> fileList);
		IEngineeredDataStocker GetEngineeredDataStocker();
		IEngineeredDataStocker GetEngineeredDataStocker(IList<Urp> fileList);

		IList<Urp> GetModifiedFileList();
		IList<Urp> GetAllFileList();
		bool HasUrp(Urp file);
		void SetModifiedFileInfo(Urp file);

		/// <summary>
		/// One overload clears modification tracking for the listed files and the other takes no
		/// list.
		/// </summary>
		void ClearModifiedFileList(IList<Urp> fileList);
		void ClearModifiedFileList();
		void AddRow(IRow row);
		void DeleteRow(IRow row);
		/// <summary>
		/// The row is passed with both its previous and its new Urp.
		/// </summary>
		void ChangeRowUrp(IRow changingRow, Urp changingUrp, Urp changedUrp);
		void OnCommitCompleted(
			ChangeSetId changeSetId, IList<IFileChange> committedFileList);

		Common.Serializer.IPartialContainer GetPartialContainer(IList<Urp> urpList);
		EngineeredContainerUpdatedEventArg SetPartialContainer(Common.Serializer.IPartialContainer pContainer);
	}
}
