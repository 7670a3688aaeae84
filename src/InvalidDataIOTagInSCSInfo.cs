namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Invalid data of the existence check: an IO tag of a safety control station.
    /// </summary>
    public class InvalidDataIOTagInSCSInfo : InvalidDataIOTagInFCSInfo
    {
        public InvalidDataIOTagInSCSInfo()
        {
        }

        public InvalidDataIOTagInSCSInfo(SystemProjectName vpProject, StationName scs, IOTagName ioTag)
            : base(vpProject, scs, ioTag)
        {
        }
    }
}
