/*
 * Converts an IO module property dictionary, tied to a relative path, into a storage form: a
 * DataSet for the database or a surrogated row.
 */
using System.Data;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// <see cref="IIOMPropertyParameterDictionary"/>をDBへ格納する形の変換を行う
    /// <see cref="DataSet"/>に変換するクラスのインターフェイスです。
    /// </summary>
    public interface IIOMPropertyDicConverter
    {
        /// <summary>
        ///  <see cref="IIOMPropertyParameterDictionary"/>を<see cref="DataSet"/>に変換するクラスを取得します。
        /// </summary>
        /// <param name="relativePath">相対パス</param>
        /// <param name="parameterAndValueDictionary">変換する値</param>
        /// <returns><see cref="parameterAndValueDictionary"/>からマッピングした<see cref="DataSet"/></returns>
        DataSet Convert2DataSet(string relativePath, IIOMPropertyParameterDictionary parameterAndValueDictionary);

        /// <summary>
        /// Builds an IOMRowSurrogated from the same inputs as Convert2DataSet. DoRefreshID defaults
        /// to false, so row ids are refreshed only when the caller asks for it.
        /// </summary>
        IOMRowSurrogated Convert2RowSurrogated(string relativePath, IIOMPropertyParameterDictionary parameterAndValueDictionary, bool DoRefreshID = false);
    }
}
