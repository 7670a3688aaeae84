/*
 * Turns an Rpr whose relative path matches the common project source folder pattern into a shorter
 * display path rooted at the project name. The constructor checks both arguments and computes the
 * path once. Path and Parent only read that stored string.
 */
using System;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// An object to manage user friendly file path
    /// </summary>
    public class FriendlyPath
    {
        private readonly Rpr rpr_;
        private readonly SystemProjectName projectName_;

        private readonly string friendlyPath_;

        /// <summary>
        /// Path
        /// </summary>
        public string Path
        {
            get { return friendlyPath_; }
        }

        /// <summary>
        /// Path of parent folder
        /// </summary>
        public string Parent
        {
            get { return System.IO.Path.GetDirectoryName(friendlyPath_); }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rpr">An RPR</param>
        /// <param name="projectName">Project name</param>
        public FriendlyPath(Rpr rpr, SystemProjectName projectName)
        {
            ArgumentChecker.CheckNull(rpr, nameof(rpr));
            ArgumentChecker.CheckNull(projectName, nameof(projectName));

            rpr_ = rpr;
            projectName_ = projectName;

            friendlyPath_ = MakeFriendlyPath(rpr, projectName);
        }

        /// <summary>
        /// Throws ArgumentException if the pattern check fails. Otherwise it keeps the nodes from
        /// the seventh onward. With nodes a,b,c,d,e,f,g,h and project name P, the result is P, g
        /// and h joined by the directory separator. With exactly six nodes the joined part is
        /// empty, and Path.Combine returns just P.
        /// </summary>
        private static string MakeFriendlyPath(Rpr rpr, SystemProjectName projectName)
        {
            if (!PathPattern.CommonProjectSourceFolderPathMatcher.IsMatch(rpr.RelativePath))
            {
                throw new ArgumentException("Invalid RPR", nameof(rpr));
            }

            var relativePaths = rpr.Nodes.Skip(6);

            return System.IO.Path.Combine(projectName.Name, string.Join(System.IO.Path.DirectorySeparatorChar.ToString(), relativePaths.ToArray()));
        }

    }
}
