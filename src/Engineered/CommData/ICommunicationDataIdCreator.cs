/*
 * Issues a new CommunicationDataId for the given data type.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataIdCreator
	{
		CommunicationDataId GetId( CommunicationDataType type );
	}
}
