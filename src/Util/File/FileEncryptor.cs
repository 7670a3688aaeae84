namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File {
    using System.IO;
    using Welbetor.IA.daltaRix.ChronusENG.Log;

    /// <summary>
    /// This class provides a file encrypt function.
    /// </summary>
    public static class FileEncryptor {

        /// <summary>
        /// The <see cref="ILogger"/> to log error.
        /// </summary>
        private static readonly ILogger Logger = LoggerManager.Instance.GetLogger(typeof(FileEncryptor).Name);

        /// <summary>
        /// This method encrypts a directory.
        /// </summary>
        /// <param name="dir">target directory.</param>
        public static void EncryptDirectory(string dir) {

            FileEncryptor.Logger.Debug("Start Encrypt. RootDir={0}", dir);

            // Read-only attributes are cleared over the whole tree first, because encrypting a
            // read-only file fails; the attribute is not restored afterwards.
            FileOperator.RemoveReadOnlyAttributeAll(new DirectoryInfo(dir));

            Encrypt(dir);

            FileEncryptor.Logger.Debug("Completed Encrypt.");
        }

        /// <summary>
        /// This method decrypts a directory.
        /// </summary>
        /// <param name="dir">target directory.</param>
        public static void DecryptDirectory(string dir) {

            FileEncryptor.Logger.Debug("Start Decrypt. RootDir={0}", dir);

            // Read-only attributes are cleared first for the same reason as in encryption, so
            // files come back writable after decrypting.
            FileOperator.RemoveReadOnlyAttributeAll(new DirectoryInfo(dir));

            Decrypt(dir);

            FileEncryptor.Logger.Debug("Completed Decrypt.");
        }

        /// <summary>
        /// This method checks the directory is encrypted or not.
        /// </summary>
        /// <param name="dir">target directory.</param>
        /// <returns>True if the target directory is encrypted.</returns>
        public static bool IsEncrypted(string dir) {

            return IsEncrypted(new DirectoryInfo(dir));
        }

        /// <summary>
        /// This method checks the file or directory is encrypted or not.
        /// </summary>
        /// <param name="fileOrDir">target file or directory.</param>
        /// <returns>True if the target file or directory is encrypted.</returns>
        public static bool IsFileOrDirectoryEncrypted(string fileOrDir) {

            // Directories are checked first; a path that is neither throws FileNotFoundException
            // instead of returning false.
            if (Directory.Exists(fileOrDir)) {

                return IsFileOrDirEncrypted(new DirectoryInfo(fileOrDir));

            } else if (File.Exists(fileOrDir)) {

                return IsFileOrDirEncrypted(new FileInfo(fileOrDir));

            } else {

                throw new FileNotFoundException("The specified path must be an existing file or directory.", fileOrDir);
            }
        }

        /// <summary>
        /// Internal method checking if the file or the directory is encrypted.
        /// </summary>
        /// <param name="fsi">FileSystemInfo of the file or the directory.</param>
        /// <returns>true if the file or the directory is encrypted.</returns>
        private static bool IsFileOrDirEncrypted(FileSystemInfo fsi) {

            // Only the directory or file's own flag is read; contents of a directory are not
            // checked here.
            return (fsi.Attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted;
        }

        /// <summary>
        /// Internal method checking if the target directory and the files and folders in it are encrypted.
        /// </summary>
        /// <param name="dirInfo">DirectoryInfo of the directory.</param>
        /// <returns>true if the directory, all files in it and the sub-folders are encrypted.</returns>
        private static bool IsEncrypted(DirectoryInfo dirInfo) {

            // Returns false at the first unencrypted entry, checking the directory itself before
            // its files and then subdirectories depth-first.
            if (!IsFileOrDirEncrypted(dirInfo)) {

                return false;
            }

            foreach (FileInfo fileInfo in dirInfo.GetFiles()) {

                if (!IsFileOrDirEncrypted(fileInfo)) {

                    return false;
                }
            }

            foreach (DirectoryInfo subDirInfo in dirInfo.GetDirectories()) {

                if (!IsEncrypted(subDirInfo)) {

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Internal method encrypting files and directories recursively under the root directory specified.
        /// </summary>
        /// <param name="directory">target directory.</param>
        private static void Encrypt(string directory) {

            Logger.Debug("Encrypting... {0}", directory);
            // The directory is encrypted before its files so that files created in it later are
            // encrypted by default. An error part-way leaves the tree partly encrypted.
            File.Encrypt(directory);

            foreach (var filePath in Directory.GetFiles(directory)) {

                Logger.Debug("Encrypting... {0}", filePath);
                File.Encrypt(filePath);
            }

            foreach (var subDirPath in Directory.GetDirectories(directory)) {

                Encrypt(subDirPath);
            }
        }

        /// <summary>
        /// Internal method decrypting files and directories recursively under the root directory specified.
        /// </summary>
        /// <param name="directory">target directory.</param>
        private static void Decrypt(string directory) {

            Logger.Debug("Decrypting... {0}", directory);
            // Mirrors Encrypt; an error part-way leaves the tree partly decrypted.
            File.Decrypt(directory);

            foreach (var filePath in Directory.GetFiles(directory)) {

                Logger.Debug("Decrypting... {0}", filePath);
                File.Decrypt(filePath);
            }

            foreach (var subDirPath in Directory.GetDirectories(directory)) {

                Decrypt(subDirPath);
            }
        }
    }
}
