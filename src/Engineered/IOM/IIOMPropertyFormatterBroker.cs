using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// 相対パスに対して、適切な<see cref="IIOMPropertyFormatter"/> を提供するインターフェイスです。
    /// </summary>
    public interface IIOMPropertyFormatterBroker
    {
        /// <summary>
        /// 相対パスとIOMPropertyDictionaryを<see cref="IIOMPropertyFormatter"/>を使ってTextへ変換する際に使用します。
        /// </summary>
        /// <param name="relativePath">相対パス</param>
        /// <param name="iomParameterDictionary">IOMPropertyDictionary</param>
        /// <param name="iomPropertyFomatter"><see cref="IIOMPropertyFormatter"/>のインスタンス</param>
        /// <returns>IOMPropertyのTextデータ</returns>
        string ConvertToText(string relativePath, IIOMPropertyParameterDictionary iomParameterDictionary, IIOMPropertyFormatter iomPropertyFomatter);

        /// <summary>
        /// 相対パスとTextで書かれたIOMPropertyを<see cref="IIOMPropertyFormatter"/>を使って
        /// <see cref="IIOMPropertyParameterDictionary"/>へ変換する際に使用します。
        /// </summary>
        /// <param name="relativePath">相対パス</param>
        /// <param name="iomPropertyStr">IOMPropertyのTextデータ</param>
        /// <param name="iomPropertyFomatter"><see cref="IIOMPropertyFormatter"/>のインスタンス</param>
        /// <returns>Mapした<see cref="IIOMPropertyParameterDictionary"/></returns>
        IIOMPropertyParameterDictionary ConvertToDictionary(string relativePath, string iomPropertyStr, IIOMPropertyFormatter iomPropertyFomatter);

        /// <summary>
        /// textDataの書式が<see cref="IIOMPropertyFormatter"/>クラスで操作可能かどうかチェックします。
        /// </summary>
        /// <param name="textData"></param>
        /// <param name="relativePath"></param>
        /// <exception cref="IAException">書式がパーサーで操作できない場合の例外はメッセージが定義されてる<see cref="IAException"/>で発生します</exception>
        void CheckTextFormat(string textData, string relativePath);
    }
}
