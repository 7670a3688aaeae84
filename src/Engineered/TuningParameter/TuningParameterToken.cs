/*
 * Wraps an engineered file token and exposes its token list as a tuning parameter token. The
 * wrapped token is stored without a null check and serialized under a named data member, with
 * EngineeredFileToken declared as a known type for the interface-typed field. GetTokenList simply
 * forwards to it, so a null token throws NullReferenceException only when the list is requested.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter
{
    /// <summary>
    /// TuningParameterToken クラス
    /// </summary>
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    [global::System.Serializable]
    public class TuningParameterToken : ITuningParameterToken
    {
        /// <summary>
        /// Engineered Fileトークン情報
        /// </summary>
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="engineeredFileToken">Engineered Fileトークン情報</param>
        public TuningParameterToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        /// <summary>
        /// ファイルトークンリスト取得
        /// </summary>
        /// <returns>ファイルトークンリスト</returns>
        public IList<IFileToken> GetTokenList()
        {
            return this.engineeredFileToken.GetTokenList();
        }
    }
}
