namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    using System.Data;
    using System.IO;
    using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;

    /// <summary>
    /// Reads and writes IO module files. Module property text is handled by a formatter registered
    /// under the Module attribute value of the IO_Module section. ReadCheckinFile returns a DataSet
    /// and does not produce a stocker.
    /// </summary>
    public interface IIOMFileHandler
    {
        /// <summary>
        /// ファイルをセーブーするメソッドです。
        /// </summary>
        /// <param name="saveFile">ファイル</param>
        /// <param name="saveContainer">ファイルにセーブ対象のデータ</param>
        void Save(Urp saveFile, IIOMContainer saveContainer);

        /// <summary>
        /// チェックインされたファイルをロードするメソッドです。
        /// </summary>
        /// <param name="loadFile">ファイルパス</param>
        /// <param name="DoRefreshID">trueの場合、全データのIDをリフレッシュする。（デフォルトはfalse）</param>
        /// <returns>作成された<see cref="IIOMStocker"/></returns>
        IIOMStocker Load(Urp loadFile, bool DoRefreshID = false);

        /// <summary>
        /// 指定されたChangeSetのIOM Checkinデータをロードします。
        /// </summary>
        /// <param name="loadFile">ファイルパス</param>
        /// <param name="csId">ChangeSetId</param>
        IIOMStocker Load(Urp loadFile, ChangeSetId csId);

        /// <summary>
        /// 指定されたLabelのIOM Checkinデータをロードします。
        /// </summary>
        /// <param name="loadFile">ファイルパス</param>
        /// <param name="labelId">Label</param>
        IIOMStocker Load(Urp loadFile, LabelId labelId);

        /// <summary>
        /// IOMプロパティの登録を行います。
        /// </summary>
        /// <param name="moduleTypeName">IO_ModuleのsectionにあるModule属性値</param>
        /// <param name="iomPropertyFormatter"><see cref="IIOMPropertyFormatter"/>のインスタンス</param>
        void RegisterIOMPropertyFormatter(string moduleTypeName, IIOMPropertyFormatter iomPropertyFormatter);

        /// <summary>
        /// checkinファイル(txt)を<see cref="DataSet"/>に変換します。
        /// </summary>
        /// <param name="filePath"><see cref="Rpr"/></param>
        /// <param name="checkinFileStream">checkinファイル</param>
        /// <returns></returns>
        DataSet ReadCheckinFile(Rpr filePath, Stream checkinFileStream);
    }
}
