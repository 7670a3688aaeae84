using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>The svn client without retry, for the cache optimizer.</summary>
    public interface IRawSvnClient
    {
        bool CleanUp(string path);

        bool CleanUp(string path, SvnCleanUpArgs args);
    }
}
