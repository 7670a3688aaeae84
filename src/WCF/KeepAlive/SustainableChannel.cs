namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive
{
    /// <summary>
    /// This class is a class of heartbeat functions.
    /// 1. Sends a heartbeat to the server process during a wait period.
    /// 2. Service accessor hosted by the client from the server when the process is waiting period, to call the method of the sustainable channel.
    /// </summary>
    public class SustainableChannel : ISustainableChannel
    {
        /// <summary>
        /// A method called from the client process to keep the session in the server process.
        /// </summary>
        public void KeepSession()
        {
            // Do nothing 
        }
    }
}
