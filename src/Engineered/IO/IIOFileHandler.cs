namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Reads and writes IO data files, one Urp at a time. Load returns a new stocker, and Save
    /// writes out the data held by the given container.
    /// </summary>
    public interface IIOFileHandler
    {
        /// <summary>
        /// ファイルをセーブーするメソッドです。
        /// </summary>
        /// <param name="saveFile">ファイル</param>
        /// <param name="container">ファイルにセーブ対象のデータ</param>
        void Save(Urp saveFile, IIOContainer container);

        /// <summary>
        /// チェックインされたファイルをロードするメソッドです。
        /// </summary>
        /// <param name="loadFile">ファイル</param>
        /// <param name="DoRefreshID">trueの場合、全データのIDをリフレッシュする。（デフォルトはfalse）</param>
        /// <returns>作成された<see cref="IIOStocker"/></returns>
        IIOStocker Load(Urp loadFile, bool DoRefreshID = false);

        /// <summary>
        /// 指定されたChangeSetのIO Checkinデータをロードします。
        /// </summary>
        /// <param name="loadFile">ファイルパス</param>
        /// <param name="csId">ChangeSetId</param>
        IIOStocker Load(Urp loadFile, ChangeSetId csId);

        /// <summary>
        /// 指定されたLabelのIO Checkinデータをロードします。
        /// </summary>
        /// <param name="loadFile">ファイルパス</param>
        /// <param name="labelId">Label</param>
        IIOStocker Load(Urp loadFile, LabelId labelId);

        /// <summary>
        /// Creates a new IO file at the given path.
        /// </summary>
        void Create(Urp filePath);

        /// <summary>
        /// Brings the file at the given path up to the current file format.
        /// </summary>
        void UpdateFileFormat(Urp filePath);
    }
}
