using System.IO;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>The depth of a local path: how many folders lie above its last part.</summary>
    internal static class PathDepthExtension
    {
        public static int GetPathDepth(this string path)
        {
            return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).Count(c => c == Path.DirectorySeparatorChar || c == Path.AltDirectorySeparatorChar);
        }
    }
}
