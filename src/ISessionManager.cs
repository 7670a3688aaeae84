/*
 * Creates server sessions. Both CreateSession overloads default to SessionType.Online, and one of
 * them also takes a UserCredential.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public interface ISessionManager
    {
        ServiceSessionConfiguration ServiceSessionConfiguration { get; }
        string WorkingFolderPath { get; }
        
        IServerSession CreateSession(SessionType sessionType = SessionType.Online);
        
        IServerSession CreateSession(UserCredential userCredential, SessionType sessionType = SessionType.Online);
    }
}
