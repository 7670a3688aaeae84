/*
 * Wraps an engineered file token as the token for IOM information, and it is both binary and data
 * contract serializable. EngineeredFileToken is registered as a known type for the interface-typed
 * field. GetTokenList forwards straight to the wrapped token, so the list is whatever that token
 * returns, and a null token given to the constructor fails only when the list is requested.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOM情報のトークンクラスです。
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    public class IOMToken : IIOMToken
    {
        /// <summary>
        /// エンジニアリング情報のトークンです。
        /// </summary>
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        /// <summary>
        /// IOM情報のトークンのコンストラクタです。
        /// </summary>
        /// <param name="engineeredFileToken"><see cref="IEngineeredFileToken"/>のインスタンス</param>
        public IOMToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        /// <summary>
        /// IFileTokenのリストを取得するメソッドです。
        /// </summary>
        /// <returns>IFileTokenのリスト</returns>
        public IList<IFileToken> GetTokenList()
        {
            return this.engineeredFileToken.GetTokenList();
        }
    }
}
