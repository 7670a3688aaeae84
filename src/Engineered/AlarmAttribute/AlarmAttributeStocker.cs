/*
 * Serializable wrapper for the alarm attribute file contents passed between client and server. It
 * holds one IEngineeredDataStocker, serialized under the name engineeredDataStocker. KnownType on
 * EngineeredDataStocker lets the data contract serializer handle that concrete type behind the
 * interface field. The constructor stores the stocker and the getter returns it unchanged.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// クライアントとサーバの間で受け渡しするアラーム属性ファイルの内容のクラス
    /// </summary>
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    [Serializable]
    public class AlarmAttributeStocker : IAlarmAttributeStocker
    {
        /// <summary>
        /// コンテナに値をセットするためのクラス
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stocker">値</param>
        public AlarmAttributeStocker(IEngineeredDataStocker stocker)
        {
            this.engineeredDataStocker = stocker;
        }

        /// <summary>
        /// コンテナの値を取得する
        /// </summary>
        /// <returns>コンテナの値</returns>
        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return this.engineeredDataStocker;
        }
    }
}
