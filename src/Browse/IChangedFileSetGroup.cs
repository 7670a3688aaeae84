using Welbetor.IA.daltaRix.ChronusENG.DataModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Modpack.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse
{
    /// <summary>
    /// System配下に作成したフォルダを閲覧するサービスの差分管理
    /// </summary>
    public interface IChangedFileSetGroup
    {
        /// <summary>
        /// Commonの差分ファイルセット
        /// </summary>
        ICommonChangedFileSet Common { get; }
        /// <summary>
        /// Classの差分ファイルセット
        /// </summary>
        IClassChangedFileSet Class { get; }
        /// <summary>
        /// Applicationの差分ファイルセット
        /// </summary>
        IApplicationChangedFileSet Application { get; }
        /// <summary>
        /// Systemの差分ファイルセット
        /// </summary>
        ISystemChangedFileSet System { get; }
        /// <summary>
        /// Modpackの差分ファイルセット
        /// </summary>
        IModpackChangedFileSet Modpack { get; }
        /// <summary>
        /// Documentの差分ファイルセット
        /// </summary>
        IDocumentChangedFileSet Document { get; }
    }
}
