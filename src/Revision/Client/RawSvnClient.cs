/*
 * Runs Subversion cleanup on a path through SharpSvn. Each call creates and disposes its own
 * SvnClient, so no client state carries over between calls, and each method returns SharpSvn's
 * success flag.
 */
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    public class RawSvnClient : IRawSvnClient
    {
        #region Intialize

        public RawSvnClient()
        {
        }

        #endregion

        #region IRawSvnClient

        public bool CleanUp(string path)
        {
            using (SvnClient client = new SvnClient())
            {
                return client.CleanUp(path);
            }
        }

        public bool CleanUp(string path, SvnCleanUpArgs args)
        {
            using (SvnClient client = new SvnClient())
            {
                return client.CleanUp(path, args);
            }
        }

        #endregion
    }
}
