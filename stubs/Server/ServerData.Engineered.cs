// Stand-in for the engineering server (see EngineeringServer.cs): the committed files the
// engineered service reads, straight from the project's svn repository.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    public partial class ServerData
    {
        /// <summary>The repository-relative paths (with '\') of every file at the latest revision.</summary>
        public IList<string> CommittedFiles(Guid project)
        {
            return Run("svnlook", "tree --full-paths \"" + this.RepositoryPath(project) + "\"")
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Trim())
                .Where(line => line.Length > 0 && !line.EndsWith("/", StringComparison.Ordinal))
                .Select(line => line.Replace('/', '\\'))
                .ToList();
        }

        /// <summary>The revision that last changed a file; -1 when the latest revision has no such file.</summary>
        public long LastChangedRevision(Guid project, string relativePath)
        {
            if (!this.CommittedFiles(project).Contains(relativePath, StringComparer.OrdinalIgnoreCase))
            {
                return -1;
            }
            string output = Run("svn", "info --show-item last-changed-revision \"" + this.FileUrl(project, relativePath) + "\"");
            return long.Parse(output.Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>Writes the latest committed content of a file to a local path.</summary>
        public void ExportFile(Guid project, string relativePath, string localPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            Run("svn", "export -q --force \"" + this.FileUrl(project, relativePath) + "\" \"" + localPath + "\"");
        }

        /// <summary>A scratch folder under the data folder, for files read while answering.</summary>
        public string NewScratchFolder()
        {
            string folder = Path.Combine(this.Root, "scratch", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private string FileUrl(Guid project, string relativePath)
        {
            return new Uri(this.RepositoryPath(project)).AbsoluteUri + "/" + relativePath.Replace('\\', '/');
        }
    }
}
