/*
 * Holds an alarm profile name and its Urp for browse callers. The Urp starts as null and is
 * assigned by the creating code.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    internal class AlarmProfileInfo : IAlarmProfileInfo
    {
        public string AlarmProfileName
        {
            get;
            private set;
        }

        public Urp RelatedUrp
        {
            get;
            set;
        }

        /// <summary>
        /// AlarmProfileInfoのインスタンスを初期化する。
        /// </summary>
        /// <param name="alarmProfileName">アラームプロファイル名。</param>
        public AlarmProfileInfo(string alarmProfileName)
        {
            // The name is not checked, so null is stored as is.
            this.AlarmProfileName = alarmProfileName;
            // RelatedUrp has a public setter, and CommonBrowseService fills it in right after
            // construction.
            this.RelatedUrp = null;
        }
    }
}
