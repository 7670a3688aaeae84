/*
 * Service contract that an analysis engine implements. IAnalyzerConnector names it as its callback
 * contract, so the service side calls these operations on the connected engine. The engine
 * analyzes control logic files and graphic files given by path, and Stop ends it. ServiceKnownType
 * registers the concrete result classes because the operations return interfaces, which WCF cannot
 * deserialize without a known concrete type.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 解析エンジンとして提供する機能を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface IExternalAnalyzer
    {
        /// <summary>
        /// 制御ロジックファイルを解析し，解析結果を返却します．
        /// </summary>
        /// <param name="filePath">解析対象とするファイルのパス</param>
        /// <remarks>
        /// <para>具体的な解析内容は，以下の通りです．</para>
        /// <list type="bullet">
        ///   <listheader><term>解析項目</term><description>解析内容</description></listheader>
        ///   <item><term>TagName</term><description>ユニットリソースで利用しているタグ名が対象．記号表記のタグ（<example>#TR3</example>）については無視する．</description></item>
        ///   <item><term>ElementName</term><description>システム制御要素記号表記部で利用している要素記号が対象．また，<see langword="FB"/>や<see langword="DMAP"/>における要素名に擬似演算記号を利用するか判定する．</description></item>
        /// </list>
        /// </remarks>
        /// <returns>解析完了後の制御ロジック</returns>
        [ServiceKnownType(typeof(Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic.ControlLogicResult))]
        [OperationContract]
        IControlLogicResult AnalyzeFcsRef(string filePath);

        /// <summary>
        /// Analyzes the graphic file at filePath; the results arrive as GraphicObjectResult
        /// instances behind IGraphicObjectResult.
        /// </summary>
        [ServiceKnownType(typeof(Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic.GraphicObjectResult))]
        [OperationContract]
        IList<IGraphicObjectResult> AnalyzeGraphicFile(string filePath);
        
        /// <summary>
        /// 解析エンジンを停止します。
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Stop();
    }
}
