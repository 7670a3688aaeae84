/*
 * An IIORow that also reports which CommunicationDataType it belongs to.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
    public interface ICommunicationRow_Internal : IIORow
    {
        CommunicationDataType CommunicationDataType { get; }
    }
}
