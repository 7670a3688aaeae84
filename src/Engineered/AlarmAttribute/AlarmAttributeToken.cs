/*
 * Serializable holder for the token obtained when an alarm attribute file is read from the server.
 * It wraps one IEngineeredFileToken, with EngineeredFileToken declared as the known concrete type
 * for data contract serialization. GetTokenList forwards to the wrapped token.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// サーバーからアラーム属性ファイルの読み込みで取得したトークンを持つクラス
    /// </summary>
    [DataContract]
    [KnownType(typeof(EngineeredFileToken))]
    [Serializable]
    public class AlarmAttributeToken: IAlarmAttributeToken
    {
        /// <summary>
        /// トークンを保持するクラス
        /// </summary>
        [DataMember(Name = "engineeredFileToken")]
        private IEngineeredFileToken engineeredFileToken;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="engineeredFileToken">トークンを保持するクラス</param>
        public AlarmAttributeToken(IEngineeredFileToken engineeredFileToken)
        {
            this.engineeredFileToken = engineeredFileToken;
        }

        /// <summary>
        /// トークンを取得
        /// </summary>
        /// <returns></returns>
        public IList<IFileToken> GetTokenList()
        {
            // The list comes straight from the wrapped token, so a null token given to the
            // constructor makes this call throw NullReferenceException.
            return this.engineeredFileToken.GetTokenList();
        }
    }
}
