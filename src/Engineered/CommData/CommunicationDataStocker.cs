/*
 * Wraps one IEngineeredDataStocker for serialization and returns it unchanged. The KnownType
 * attribute lets the DataContract serializer handle an EngineeredDataStocker held in the
 * interface-typed field.
 */
using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// 検索機能で Grid View に見せるためのデータテーブル群と、 GridView上て編集したパラメータを由来するファイルに戻すためのURI群を持つクラスです。
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    public class CommunicationDataStocker : ICommunicationDataStocker
    {
        /// <summary>
        /// The explicit Name fixes the serialized element name, so renaming the field does not
        /// change the data contract.
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="stocker">送受信もとにしたいエンジットデータストッカー。</param>
        public CommunicationDataStocker(IEngineeredDataStocker stocker)
        {
            // Stored as given with no null check, so GetEngineeredDataStocker returns exactly this
            // reference.
            this.engineeredDataStocker = stocker;
        }

        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return engineeredDataStocker;
        }
    }
}
