/*
 * Wraps an alarm profile cache for transfer as a data contract. The member is typed as an
 * interface, so KnownType names AlarmProfileInfoCache to let the serializer handle that concrete
 * type.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Package
{
    /// <summary>
    /// アラームプロファイルのパッケージ。
    /// </summary>
    [DataContract]
    [KnownType(typeof(AlarmProfileInfoCache))]
    public class AlarmProfileInfoPackage : IAlarmProfileInfoPackage
    {
        /// <summary>
        /// アラームプロファイルのキャッシュ。
        /// </summary>
        [DataMember]
        public IAlarmProfileInfoCache AlarmProfileCache
        {
            get;
            private set;
        }

        /// <summary>
        /// アラームプロファイルパッケージを初期化する。
        /// </summary>
        /// <param name="alarmProfileCache">アラームプロファイルのキャッシュ。</param>
        public AlarmProfileInfoPackage(IAlarmProfileInfoCache alarmProfileCache)
        {
            // The cache is not checked here. A null value is stored, and CommonBrowseService reads
            // the AlarmProfileName through it.
            this.AlarmProfileCache = alarmProfileCache;
        }
    }
}
