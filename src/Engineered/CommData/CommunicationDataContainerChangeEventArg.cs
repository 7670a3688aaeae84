using System.ComponentModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    /// <summary>
    /// CommunicationDataContainerChangeEventArgクラスです。
    /// </summary>
    public class CommunicationDataContainerChangeEventArg : CancelEventArgs
    {
        /// <summary>
        /// 通信データタイプを取得または設定するプロパティです。
        /// </summary>
        /// <value>
        /// <see cref="CommunicationDataType"/>です。
        /// </value>
        public CommunicationDataType CommDataType { get; private set; }

        /// <summary>
        /// 通信データIDを取得または設定するプロパティです。
        /// </summary>
        /// <value>
        /// <see cref="CommunicationDataId"/>です。
        /// </value>
        public CommunicationDataId Id { get; private set; }

        /// <summary>
        /// <see cref="CommunicationDataContainerChangeEventArg"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="type"><see cref="CommunicationDataType"/>です。</param>
        public CommunicationDataContainerChangeEventArg(CommunicationDataType type)
        {
            // This overload identifies a change to a whole data type, so Id is left null; handlers
            // must allow for a null Id.
            CommDataType = type;
            Id = null;
        }

        /// <summary>
        /// <see cref="CommunicationDataContainerChangeEventArg"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="type"><see cref="CommunicationDataType"/>です。</param>
        /// <param name="id"><see cref="CommunicationDataId"/>です。</param>
        public CommunicationDataContainerChangeEventArg(CommunicationDataType type, CommunicationDataId id)
        {
            // Because the class derives from CancelEventArgs, a handler can set Cancel to veto the
            // change for this type and ID.
            CommDataType = type;
            Id = id;
        }
    }
}
