/*
 * Carries the lookup values for fetching control logic at simulation time: a project identifier, a
 * station name, a key name and an optional data item name. Three constructors fill the same
 * properties. The first two differ only in whether the data item name is supplied or falls back to
 * DataItemName.Empty. The third copies the first three values from an IControlLogicItem, using its
 * TagName as the key name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// シミュレーション実行時の制御ロジック情報取得において制御ロジック情報取得するために
    /// 使用する情報を表現するためのドメインクラスの実装。
    /// </summary>
    [DataContract]
    public class ControlLogicDependencyQuery
    {
        /// <summary>
        /// プロジェクトID
        /// </summary>
        [DataMember]
        public SystemProjectId SystemProjectId { get; private set; }

        /// <summary>
        /// ステーション名
        /// </summary>
        [DataMember]
        public StationName StationName { get; private set; }

        /// <summary>
        /// キー名
        /// <remarks>
        /// Online情報DataModelのPsetStateの名称。
        /// </remarks>
        /// </summary>
        [DataMember]
        public string KeyName { get; private set; }

        /// <summary>
        /// パラメータ名
        /// </summary>
        [DataMember]
        public DataItemName DataItemName { get; private set; }

        /// <summary>
        /// シミュレーション実行時の制御ロジック情報取得において制御ロジック情報取得するために
        /// 使用する情報を表現するためのドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="keyName">キー名</param>
        public ControlLogicDependencyQuery(SystemProjectId systemProjectId, StationName stationName, string keyName)
        {
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.KeyName = keyName;
            // When the caller gives no parameter name, the property holds the shared
            // DataItemName.Empty value instead of being left at null.
            this.DataItemName = DataItemName.Empty;
        }

        /// <summary>
        /// パラメータ名が指定された
        /// シミュレーション実行時の制御ロジック情報取得において制御ロジック情報取得するために
        /// 使用する情報を表現するためのドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="systemProjectId">プロジェクトID</param>
        /// <param name="stationName">ステーション名</param>
        /// <param name="keyName">キー名</param>
        /// <param name="dataItemName">パラメータ名</param>
        public ControlLogicDependencyQuery(SystemProjectId systemProjectId, StationName stationName, string keyName, DataItemName dataItemName)
        {
            this.SystemProjectId = systemProjectId;
            this.StationName = stationName;
            this.KeyName = keyName;
            // The data item name is stored as passed, with no null check.
            this.DataItemName = dataItemName;
        }

        /// <summary>
        /// 制御ロジック項目情報から、指定した情報を表現するためのドメインクラスの実装を生成するコンストラクタ
        /// </summary>
        /// <param name="controlLogicItem">制御ロジック項目情報</param>
        public ControlLogicDependencyQuery(IControlLogicItem controlLogicItem)
            : this(PassThroughNonNull(controlLogicItem).SystemProjectId, PassThroughNonNull(controlLogicItem).StationName, PassThroughNonNull(controlLogicItem).TagName)
        {
        }

        /// <summary>
        /// This helper is called inside the constructor initializer, where no statement can run
        /// before the chained call. It throws ArgumentNullException for a null item and otherwise
        /// returns the same reference, so each of the three property reads is guarded by it.
        /// </summary>
        private static IControlLogicItem PassThroughNonNull(IControlLogicItem controlLogicItem)
        {
            if (controlLogicItem == null)
            {
                throw new ArgumentNullException(nameof(controlLogicItem), "IControlLogicItem is null.");
            }

            return controlLogicItem;
        }
    }
}
