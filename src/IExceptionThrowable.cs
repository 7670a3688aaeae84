using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Microservice respone has error message on Grid.
    /// </summary>
    public interface IExceptionThrowable
    {
        /// <summary>
        /// When urpCreator is left as null, the implementation gets no URP creator to use while it
        /// builds the error.
        /// </summary>
        void ThrowExceptionIfError(IUrpCreator urpCreator = null);
    }
}
