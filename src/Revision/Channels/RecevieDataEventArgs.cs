/*
 * Packs received data, or only a communication result, into event arguments holding a
 * StreamWithCommunicationResult. The three constructors differ in what they hand to that type: an
 * existing memory stream, a stream made over a byte array, or a result without a stream.
 */
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    /// <summary>
    /// RecevieDataEventArgs
    /// </summary>
    public class RecevieDataEventArgs
    {
        private readonly StreamWithCommunicationResult streamWithCommunicationResult_;

        /// <summary>
        /// StreamWithCommunicationResult
        /// </summary>
        public StreamWithCommunicationResult StreamWithCommunicationResult
        {
            get
            {
                return streamWithCommunicationResult_;
            }
        }

        /// <summary>
        /// RecevieDataEventArgs
        /// </summary>
        /// <param name="memoryStream">data</param>
        public RecevieDataEventArgs( MemoryStream memoryStream )
        {
            // The stream is passed on as given, and its position is not reset here, so the caller
            // decides where reading starts.
            streamWithCommunicationResult_ = new StreamWithCommunicationResult( memoryStream );
        }

        /// <summary>
        /// RecevieDataEventArgs
        /// </summary>
        /// <param name="data">data</param>
        public RecevieDataEventArgs( byte[] data )
        {
            // This MemoryStream wraps the array without copying it and cannot grow, so later
            // writes to the array show in the stream. A null array throws here.
            var memoryStream = new MemoryStream( data );

            memoryStream.Flush();
            memoryStream.Position = 0;

            streamWithCommunicationResult_ = new StreamWithCommunicationResult( memoryStream );
        }

        /// <summary>
        /// RecevieDataEventArgs
        /// </summary>
        /// <param name="communicationResult">communicationResult</param>
        public RecevieDataEventArgs( CommunicationResult communicationResult )
        {
            // No stream is built on this path; only the result is carried.
            streamWithCommunicationResult_ = new StreamWithCommunicationResult( communicationResult );
        }
    }
}
