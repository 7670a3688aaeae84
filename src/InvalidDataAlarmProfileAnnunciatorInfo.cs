namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Invalid data of the alarm profile's existence check: an annunciator element of a station.
    /// </summary>
    public class InvalidDataAlarmProfileAnnunciatorInfo : InvalidDataAlarmProfileOperatorGuideInfo
    {
        public InvalidDataAlarmProfileAnnunciatorInfo()
        {
        }

        public InvalidDataAlarmProfileAnnunciatorInfo(AlarmProfileId alarmProfileId, SystemProjectName vpProject, StationName stationName, TagName elementNumber)
            : base(alarmProfileId, vpProject, stationName, elementNumber)
        {
        }
    }
}
