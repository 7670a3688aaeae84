using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 論理環境のエンジニアリング情報を示すインターフェースです．
    /// </summary>
    [ServiceContract]
    public interface ILogicalEngineeringTarget
    {
        /// <summary>
        /// PIDのタグ名を返却します．
        /// </summary>
        /// <value>PIDのタグ名</value>
        string PIDTagName
        {
            // Tag name of the PID.
            get;
        }

        /// <summary>
        /// 要素名を返却します．
        /// </summary>
        /// <value>要素名</value>
        string ElementName
        {
            // Element name string.
            get;
        }

        /// <summary>
        /// IOのタグ名を返却します．
        /// </summary>
        /// <value>IOタグ名</value>
        /// <remarks>IOのタグ名が存在しない場合は<code><see langword="null"/></code>が返却されます．</remarks>
        string IOTagName
        {
            // May be null. Callers must check before use.
            get;
        }

        /// <summary>
        /// モジュールIDを返却します。
        /// </summary>
        ApplicationModuleId ModuleId
        {
            // Typed module id, unlike the string used in IControlLogicItem.
            get;
        }

        /// <summary>
        /// アプリケーション構造パスを返却します。
        /// </summary>
        string ApplicationStructurePath
        {
            // Application structure path as a string.
            get;
        }
    }
}
