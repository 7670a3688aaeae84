using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File {

    /// <summary>
    /// This class provides a file operation function.
    /// </summary>
    public static class FileOperator {

        /// <summary>
        /// The <see cref="ILogger"/> to log error.
        /// </summary>
        private static readonly ILogger Logger;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static FileOperator() {

            Logger = LoggerManager.Instance.GetLogger(typeof(FileOperator).Name);
        }

        /// <summary>
        /// This method gets directory size.
        /// </summary>
        /// <param name="sourceDir">source directory path.</param>
        /// <param name="recurse">true if it recurse.</param>
        /// <returns>directory size.</returns>
        public static long GetDirectorySize(string sourceDir, bool recurse) {

            long total = 0;
            // AsParallel has no effect on a plain foreach, so files are summed one at a time;
            // Interlocked.Add is kept for the running total.
            foreach (string file in Directory.EnumerateFiles(sourceDir).AsParallel()) {

                Interlocked.Add(ref total, new FileInfo(file).Length);
            }

            if (recurse) {

                // Recursion is depth-first; without recurse only the files directly in sourceDir
                // are counted. An inaccessible folder throws and aborts the whole sum.
                foreach (string dir in Directory.EnumerateDirectories(sourceDir).AsParallel()) {

                    Interlocked.Add(ref total, FileOperator.GetDirectorySize(dir, recurse));
                }
            }

            return total;
        }

        /// <summary>
        /// This method checks the directory contains specified files.
        /// <para>This method only check contains or not.</para>
        /// </summary>
        /// <param name="dirPath">directory.</param>
        /// <param name="files">files.</param>
        /// <returns>true if the directory contains the specified files.</returns>
        public static bool ContainsFilesIn(string dirPath, IEnumerable<string> files) {

            // Names are compared with exact case against the file and directory names directly
            // inside dirPath, not in subfolders.
            string[] fsis = Directory.GetFileSystemEntries(dirPath);

            // Result is true only when every name is present; the loop stops at the first name not
            // found. An empty list yields false.
            bool result = false;

            foreach (var file in files) {
                // The flag is cleared for each name, so it reports only whether this name is found.
                result = false;
                foreach (var fsi in fsis) {
                    if (file == Path.GetFileName(fsi)) {
                        result = true;
                        break;
                    }
                }

                if (false == result) {

                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// This method copys a directory.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        /// <param name="overwrite">true if overwrite all files in the destination directory.</param>
        public static void CopyDirectory(string src, string dst, bool overwrite = false) {

            if (src == null) {

                throw new ArgumentNullException("src");
            }

            if (dst == null) {

                throw new ArgumentNullException("dst");
            }

            FileOperator.CopyDirectory(new DirectoryInfo(src), new DirectoryInfo(dst), overwrite);
        }

        /// <summary>
        /// This method copys a directory.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        /// <param name="overwrite">true if overwrite all files in the destination directory.</param>
        public static void CopyDirectory(DirectoryInfo src, DirectoryInfo dst, bool overwrite = false) {

            MethodBase m = MethodBase.GetCurrentMethod();
            // src and dst are used for logging before their null checks, so null arguments throw
            // NullReferenceException here instead of ArgumentNullException.
            FileOperator.Logger.Debug(
                "{0}, src={1}, dst={2}, overwrite={3}",
                m.Name, src.FullName, dst.FullName, overwrite.ToString());

            if (src == null) {
                throw new ArgumentNullException("src");
            }

            if (dst == null) {
                throw new ArgumentNullException("dst");
            }

            // Guard for different character case of directory name(e.g. "AAA" and "aaa"): 
            // When copied source directory is renmaed to destination directory name on the way of copying, 
            // many IOException occur.
            if (src.FullName.ToLower() == dst.FullName.ToLower()) {

                return;
            }

            // Existing destination folders are merged into; without overwrite, a file already
            // present makes CopyTo throw and stops the copy part-way.
            if (!dst.Exists) {

                dst.Create();
            }

            foreach (var file in src.GetFiles()) {

                file.CopyTo(Path.Combine(dst.FullName, file.Name), overwrite);
            }

            foreach (var dir in src.GetDirectories()) {
                
                FileOperator.CopyDirectory(
                    dir, new DirectoryInfo(Path.Combine(dst.FullName, dir.Name)), overwrite);
            }
        }

        /// <summary>
        /// This method copys a directory except for specified files.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        /// <param name="ignoredEntryPaths">ignored file and directory paths.</param>
        /// <param name="overwrite">true if overwrite all files in the destination directory.</param>
        public static void CopyDirectorySelectable(
            string src, string dst, IList<string> ignoredEntryPaths, bool overwrite = false) {

            if (src == null) {

                throw new ArgumentNullException("src");
            }

            if (dst == null) {

                throw new ArgumentNullException("dst");
            }

            FileOperator.CopyDirectorySelectable(
                new DirectoryInfo(src), new DirectoryInfo(dst), ignoredEntryPaths, overwrite);
        }

        /// <summary>
        /// This method copys a directory of except for specified files.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        /// <param name="ignoredEntryPaths">ignored file and directory paths.</param>
        /// <param name="overwrite">true if overwrite all files in the destination directory.</param>
        public static void CopyDirectorySelectable(
            DirectoryInfo src, DirectoryInfo dst, IList<string> ignoredEntryPaths, bool overwrite = false) {

            // Logging dereferences src, dst and ignoredEntryPaths before the null checks below, so
            // null arguments throw NullReferenceException here.
            MethodBase m = MethodBase.GetCurrentMethod();
            FileOperator.Logger.Debug(
                    "{0}, src={1}, dst={2}, overwrite={3}, ignored paths:",
                    m.Name, src.FullName, dst.FullName, overwrite.ToString());
            foreach (string p in ignoredEntryPaths) {

                FileOperator.Logger.Debug(p);
            }

            if (src == null) {
                throw new ArgumentNullException("src");
            }

            if (dst == null) {
                throw new ArgumentNullException("dst");
            }

            // Guard for different character case of directory name(e.g. "AAA" and "aaa"): 
            // When copied source directory is renmaed to destination directory name on the way of copying, 
            // many IOException occur.
            if (src.FullName.ToLower() == dst.FullName.ToLower()) {

                return;
            }

            if (!dst.Exists) {
                
                dst.Create();
            }

            // File
            foreach (var file in src.GetFiles()) {

                // Ignored entries are matched by full path, so entries must be given as absolute
                // paths; an ignored directory is skipped with everything beneath it.
                if (!ignoredEntryPaths.ContainsString(file.FullName)) {

                    file.CopyTo(Path.Combine(dst.FullName, file.Name), overwrite);
                }
            }

            // Dir
            foreach (var dir in src.GetDirectories()) {

                if (!ignoredEntryPaths.ContainsString(dir.FullName)) {

                    FileOperator.CopyDirectorySelectable(
                        dir,
                        new DirectoryInfo(Path.Combine(dst.FullName, dir.Name)),
                        ignoredEntryPaths,
                        overwrite);
                }
            }
        }

        /// <summary>
        /// This method deletes a directory.
        /// </summary>
        /// <param name="dir">target directory path.</param>
        /// <param name="force">true if remove read only attribute and delete.</param>
        public static void DeleteDirectory(string dir, bool force = true) {

            if (dir == null) {

                throw new ArgumentNullException("dir");
            }

            FileOperator.DeleteDirectory(new DirectoryInfo(dir), force);
        }

        /// <summary>
        /// This method deletes a directory.
        /// </summary>
        /// <param name="dir">target directory path.</param>
        /// <param name="force">true if remove read only attribute and delete.</param>
        public static void DeleteDirectory(DirectoryInfo dir, bool force = true) {

            MethodBase m = MethodBase.GetCurrentMethod();
            // dir is used before the null check, so null throws NullReferenceException here.
            FileOperator.Logger.Debug("{0}, delete {1}, force={2}", m.Name, dir.FullName, force.ToString());

            if (dir == null) {
                throw new ArgumentNullException("dir");
            }

            if (dir.Exists == false) {

                return;
            }

            if (force) {
                // Read-only entries make a recursive delete fail, so force clears that attribute
                // over the whole tree first.
                FileOperator.RemoveReadOnlyAttributeAll(dir);
            }

            dir.Delete(true);
        }

        /// <summary>
        /// This method move a directory.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        public static void MoveDirectory(string src, string dst) {

            if (src == null) {

                throw new ArgumentNullException("src");
            }

            if (dst == null) {

                throw new ArgumentNullException("dst");
            }

            FileOperator.MoveDirectory(new DirectoryInfo(src), new DirectoryInfo(dst));
        }

        /// <summary>
        /// This method moves a directory.
        /// </summary>
        /// <param name="src">source directory path.</param>
        /// <param name="dst">destination directory path.</param>
        public static void MoveDirectory(DirectoryInfo src, DirectoryInfo dst) {

            MethodBase m = MethodBase.GetCurrentMethod();
            // src and dst are dereferenced before their null checks, so nulls throw
            // NullReferenceException here.
            FileOperator.Logger.Debug("{0}, src={1}, dst={2}", m.Name, src.FullName, dst.FullName);

            if (src == null) {
                throw new ArgumentNullException("src");
            }

            if (dst == null) {
                throw new ArgumentNullException("dst");
            }

            // A drive root destination has no parent, so dst.Parent is null and this throws.
            if (dst.Parent.Exists == false) {

                dst.Parent.Create();
            }

            // MoveTo cannot cross volumes, so a move to another drive root is done as copy then
            // forced delete; a failure during the copy leaves the source in place.
            if (src.Root.Name.Equals(dst.Root.Name, System.StringComparison.InvariantCultureIgnoreCase)) {

                src.MoveTo(dst.FullName);

            } else {

                // Without overwrite the copy throws if any file already exists at the destination,
                // and the source is then not deleted.
                FileOperator.CopyDirectory(src, dst, false);
                FileOperator.DeleteDirectory(src, true);
            }
        }

        /// <summary>
        /// This method deletes a file.
        /// </summary>
        /// <param name="file">target file path.</param>
        /// <param name="force">true if remove read only and delete.</param>
        public static void DeleteFile(string file, bool force = true) {

            if (file == null) {

                throw new ArgumentNullException("file");
            }

            FileOperator.DeleteFile(new FileInfo(file), force);
        }

        /// <summary>
        /// This method deletes a file.
        /// </summary>
        /// <param name="file">target file path.</param>
        /// <param name="force">true if remove read only and delete.</param>
        public static void DeleteFile(FileInfo file, bool force = true) {

            MethodBase m = MethodBase.GetCurrentMethod();
            // file is used before the null check, so null throws NullReferenceException here.
            FileOperator.Logger.Debug("{0}, delete {1}, force={2}", m.Name, file.FullName, force.ToString());

            if (file == null) {
                throw new ArgumentNullException("file");
            }

            if (file.Exists == false) {

                return;
            }

            if (force) {

                FileOperator.RemoveReadOnlyAttribute(file);
            }

            file.Delete();
        }

        /// <summary>
        /// This method removes ReadOnly attribute recursively.
        /// </summary>
        /// <param name="directoryInfo">target directory.</param>
        public static void RemoveReadOnlyAttributeAll(DirectoryInfo directoryInfo) {
            
            RemoveReadOnlyAttribute(directoryInfo);
            
            foreach (var file in directoryInfo.GetFiles()) {

                RemoveReadOnlyAttribute(file);
            }
            
            foreach (var dir in directoryInfo.GetDirectories()) {

                RemoveReadOnlyAttributeAll(dir);
            }
        }

        /// <summary>
        /// This method removes ReadOnly attribute from specified file system information.
        /// </summary>
        /// <param name="fsInfo">target file system information.</param>
        private static void RemoveReadOnlyAttribute(FileSystemInfo fsInfo) {

            if ((fsInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {

                // Setting Normal replaces all other attributes too, such as Hidden or Archive, not
                // only ReadOnly.
                fsInfo.Attributes = FileAttributes.Normal;
            }
        }

        /// <summary>
        /// This method checks the list of string contain target string.
        /// </summary>
        /// <param name="list">list of string.</param>
        /// <param name="target">target string.</param>
        /// <returns>true if list of string contains target string.</returns>
        private static bool ContainsString(this IList<string> list, string target) {

            // Comparison ignores case using the current culture; a null element in the list
            // throws.
            return (from t in list
                    where t.Equals(target, System.StringComparison.CurrentCultureIgnoreCase)
                    select t).Count() > 0;
        }
    }
}
