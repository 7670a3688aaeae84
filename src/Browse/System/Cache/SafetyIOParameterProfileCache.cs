/*
 * Pairs a safety IO parameter profile's name with its Rpr value in a serializable object fixed at
 * construction; Equals is not overridden, so comparison is by reference.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    /// <summary>
    /// セーフティＩＯパラメータプロファイルキャッシュクラス
    /// </summary>
    [DataContract]
    public class SafetyIOParameterProfileCache : ISafetyIOParameterProfileCache
    {
        /// <summary>
        /// プロファイル名を取得する
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// SafetyIOListRPRを取得する
        /// </summary>
        [DataMember]
        public Rpr Rpr
        {
            get;
            private set;
        }

        /// <summary>
        /// セーフティＩＯパラメータプロファイルキャッシュクラスのインスタンスを生成
        /// </summary>
        /// <param name="name">プロファイル名</param>
        /// <param name="rpr">SafetyIOListRPR</param>
        public SafetyIOParameterProfileCache(string name, Rpr rpr)
        {
            // Name is checked before rpr, and neither property is set until both checks pass.
            ArgumentChecker.CheckNull(name, "name");
            ArgumentChecker.CheckNull(rpr, "rpr");
            Name = name;
            this.Rpr = rpr;
        }
    }
}
