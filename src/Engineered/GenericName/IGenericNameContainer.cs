/*
 * Holds generic name data behind a stocker and hands out view collections and tokens, for all
 * files or for a given Urp list. It tracks modified files, which can be cleared per list or in
 * full. Unlike the alarm attribute and communication data containers, its stocker setter takes no
 * overwrite flag and it declares no check-out event.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameContainer : IContainerBase, IDisposable
	{
    /// <summary>
    /// StockerからDataServiceを生成します。
    /// 
    /// この呼び出しによりLocalChangeSetが生成されます。
    /// </summary>
    void SetEngineeredDataStocker(IGenericNameStocker stocker);

    IGenericNameCollection GetGenericNameViewCollection(IList<Urp> fileList);

    IGenericNameCollection GetGenericNameViewCollection();

    IGenericNameToken GetToken();

    IGenericNameToken GetToken(IList<Urp> fileList);

    /// <summary>
    /// Urpを指定したときの stockerに対してのみ適応される。
    /// </summary>
    IList<Urp> GetModifiedFileList();

    /// <summary>
    /// Urpを指定したときの stockerに対してのみ適応される。
    /// </summary>
    IList<Urp> GetAllFileList();


    bool HasUrp(Urp filePath);

		/// <param name="fileList">The file list to remove target.</param>
    void ClearModifiedFileList(IList<Urp> fileList);

    void ClearModifiedFileList();
	}

}
