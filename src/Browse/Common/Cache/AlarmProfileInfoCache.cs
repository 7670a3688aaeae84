/*
 * Carries an alarm profile name as a data contract, so that it can be serialized between the
 * service and its callers.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common.Cache
{
    /// <summary>
    /// アラームプロファイル情報を扱うクラス。
    /// </summary>
    [DataContract]
    public class AlarmProfileInfoCache : IAlarmProfileInfoCache
    {
        /// <summary>
        /// アラームプロファイル名を取得する。
        /// </summary>
        [DataMember]

        public string AlarmProfileName
        {
            // The setter is private. Data contract serialization can still assign the property
            // through its DataMember attribute when it reads the object.
            get;
            private set;
        }

        /// <summary>
        /// アラームプロファイル情報を初期化する。
        /// </summary>
        /// <param name="alarmProfileName">アラームプロファイル名</param>
        public AlarmProfileInfoCache(string alarmProfileName)
        {
            // The name is not checked, so null is stored and serialized as is.
            this.AlarmProfileName = alarmProfileName;
        }
    }
}
