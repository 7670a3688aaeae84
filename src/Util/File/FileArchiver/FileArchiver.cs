using System;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Linq;
using System.Collections.Generic;

using Log = Welbetor.IA.daltaRix.ChronusENG.Log;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    /// <summary>
    /// This class contains the methods to create and expand the .exp file.
    /// </summary>
    public class FileArchiver : IFileArchiver
    {
        #region constant exit code number list in 7zip
        /// <summary>
        /// normal
        /// </summary>
        private const int EXIT_CODE_NO_ERROR = 0;
        /// <summary>
        /// warning (Non fatal error(s)). For example, one or more files were locked by some other application, so they were not compressed.
        /// </summary>
        private const int EXIT_CODE_WARN = 1;
        /// <summary>
        /// fatal error
        /// </summary>
        private const int EXIT_CODE_FATAL = 2;
        /// <summary>
        /// command line error
        /// </summary>
        private const int EXIT_CODE_CMD_LINE_ERROR = 7;
        /// <summary>
        /// insufficient memory for operation
        /// </summary>
        private const int EXIT_CODE_NOT_ENOUGH_MEM = 8;
        /// <summary>
        /// stopped by the user
        /// </summary>
        private const int EXIT_CODE_USER_STOPPED = 255;
        #endregion constant exit code number list in 7zip

        /// <summary>
        /// Default archive file extension.
        /// </summary>
        private const string ARCHIVE_FILE_EXTENSION = "exp";

        /// <summary>
        /// Default archive file name.
        /// </summary>
        private const string ARCHIVE_FILE_NAME = "data";

        /// <summary>
        /// 7zip command-line tool
        /// </summary>
        private const string ZIPEXE_NAME = "7z.exe";

        /// <summary>
        /// 7zip .dll file
        /// </summary>
        private const string ZIPDLL_NAME = "7z.dll";

        /// <summary>
        /// 7zip message
        /// </summary>
        private const string CHECK_MESSAGE_COMPRESSING = "Compressing";

        /// <summary>
        /// 7zip message
        /// </summary>
        private const string CHECK_MESSAGE_FILECOUNT = "Files: ";

        /// <summary>
        /// Name of the file that describes archived files.
        /// </summary>
        private const string PROPERTY_FILE_NAME = "description.sys";

        /// <summary>
        /// Name of the file that describes exported archived files(compatible for V5.23).
        /// </summary>
        private const string PROPERTY_FILE_NAME_EXPORT = "description.export.xml";

        /// <summary>
        /// Name of the file that describes backup archived files(compatible for V5.24).
        /// </summary>
        private const string PROPERTY_FILE_NAME_BACKUP = "description.backup.xml";

        /// <summary>
        /// Extension of file to check password.
        /// </summary>
        private const string PASSWORDFILE_TO_CHECK_EXTENSION = "option";

        /// <summary>
        /// Name of file to check password
        /// </summary>
        private const string PASSWORDFILE_TO_CHECK_NAME = "description";

        /// <summary>
        /// Name of password file to check(for unarchive).
        /// </summary>
        private const string DECOMPRESSED_PASSWORDFILE_TO_CHECK_NAME = "description.option.001";

        /// <summary>
        /// Message shown when 7z.dll/7z.exe is not found.
        /// </summary>
        private static readonly string MESSAGE_ZIPEXE_NOTFOUND = "Not found '7z.exe' and/or '7z.dll'.";

        /// <summary>
        /// Message shown when cancel archive.
        /// </summary>
        private static readonly string MESSAGE_USER_CANCELLED = "User cancelled the archiver operation.";

        /// <summary>
        /// Message shown when memory is not enought to execute archive operation.
        /// </summary>
        private static readonly string MESSAGE_NOT_ENOUGH_MEMORY = "Memory is not enought to execute the archiver operation.";

        /// <summary>
        /// Message shown when command line error.
        /// </summary>
        private static readonly string MESSAGE_CMD_LINE_ERROR = "Command line error.";

        /// <summary>
        /// Message shown when got invalid password against encrypted archived file.
        /// </summary>
        private static readonly string MESSAGE_INVALID_PASSWORD = "Invalid password.";

        /// <summary>
        /// Message shown when the specified destination already exists.
        /// </summary>
        private static readonly string MESSAGE_DIRECTORY_ALREADY_EXIST = "The specified output directory has already existed.";

        /// <summary>
        /// Message shown when the 7z has warn error in unarchiving. 
        /// </summary>
        private static readonly string MESSAGE_UNARCHIVE_WARN_ERROR = "The 7-zip has exited with warn error in unarchiving.";

        /// <summary>
        /// Message shown when the 7z has fatal error in unarchiving.
        /// </summary>
        private static readonly string MESSAGE_UNARCHIVE_FATAL_ERROR = "The 7-zip has exited with fatal error in unarchiving.";

        /// <summary>
        /// Message shown when the 7z has warn error in archiving. 
        /// </summary>
        private static readonly string MESSAGE_ARCHIVE_WARN_ERROR = "The 7-zip has exited with warn error in archiving.";

        /// <summary>
        /// Message shown when the 7z has fatal error in archiving.
        /// </summary>
        private static readonly string MESSAGE_ARCHIVE_FATAL_ERROR = "The 7-zip has exited with fatal error in archiving.";

        /// <summary>
        /// Logger for server application.
        /// </summary>
        private Log::ILogger logger;

        /// <summary>
        /// Path of 7z.exe.
        /// </summary>
        private readonly string zipExePath;

        /// <summary>
        /// Path of 7z.dll.
        /// </summary>
        private readonly string zipDllPath;

        /// <summary>
        /// The extension for archive file.
        /// </summary>
        private readonly string fileExtension;

        /// <summary>
        /// The name for the archived file without extension.
        /// </summary>
        private readonly string fileName;

        /// <summary>
        /// Archived file count.
        /// </summary>
        private int ArchiveFileCount;

        /// <summary>
        /// Handler of ProgressUpdateEvent.
        /// </summary>
        private ProgressUpdateEventHandler ProgressUpdateHandler;

        /// <summary>
        /// Whether the user pressed cancel during the current run.
        /// </summary>
        private bool IsCancelled;

        /// <summary>
        /// FileArchiverProgress.
        /// </summary>
        private FileArchiverProgress FileArchiverProgress;

        /// <summary>
        /// Maps each supported file type to the metadata file name written into the archive folder.
        /// CreatePropertyFile rejects any type missing here, and GetPropertyFileName searches these
        /// names after description.sys.
        /// </summary>
        private readonly Dictionary<ArchivedFileType, string> fileType2PropertyFileNameMap;

        /// <summary>
        /// Creates a new instance of <see cref="FileArchiver"/> class.
        /// </summary>
        /// <param name="fileName">The name for the .exp file without extension.</param>
        /// <param name="extension">The extension for the .exp file.</param>
        /// <param name="exeDirPath">The folder where the zip.exe file and the zip.dll file are placed. It is guaranteed that the zip.exe file and the zip.dll file are in the same folder.</param>
        public FileArchiver(string fileName = ARCHIVE_FILE_NAME, string extension = ARCHIVE_FILE_EXTENSION, string exeDirPath = "")
        {
            this.ProgressUpdateHandler = null; // there is no registered handler in the default.
            this.FileArchiverProgress = null; // FileArchiverProgress is null before archive/unarchive processing(after completion).
            this.fileExtension = extension;
            this.fileName = fileName;
            // With the default empty exeDirPath, Path.Combine returns just "7z.exe", so the
            // process is resolved from the working directory or PATH.
            this.zipExePath = Path.Combine(exeDirPath, ZIPEXE_NAME);
            this.zipDllPath = Path.Combine(exeDirPath, ZIPDLL_NAME);
            this.fileType2PropertyFileNameMap = new Dictionary<ArchivedFileType, string>()
            {
                { ArchivedFileType.Project, PROPERTY_FILE_NAME_EXPORT },
                { ArchivedFileType.Server, PROPERTY_FILE_NAME_BACKUP }
            };
            // The logger is created last, so any failure above happens before a logger exists.
            this.logger = Log::LoggerManager.Instance.GetLoggerByObject(this); // create a logger.
        }

        /// <summary>
        /// Gets the archived file property.
        /// </summary>
        /// <param name="path">The directory path of the archived files to get its property.</param>
        /// <returns>Archived file property.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="path"/> is null or empty.</exception>
        /// <exception cref="NotFoundException">When specified destination directory is not found.</exception>
        /// <exception cref="FileArchiverException">When failed to get archived file property.</exception>
        public ArchivedFileProperty GetPropertyOfArchivedFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            // A file sitting at the directory path is reported apart from a missing directory, so
            // the caller gets a distinct error code.
            if (System.IO.File.Exists(path))
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverSpecifiedDestDirIsFile,
                    "The specified destination direcitory path is file path.");
            }
            if (!Directory.Exists(path))
            {
                throw new NotFoundException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverNotFoundSpecifiedSrcDir,
                    "The specified source directory is not found.");
            }

            // Throws NotFoundException when none of the known metadata names exists, so the
            // catches below only cover reading and parsing.
            var propertyFile = this.GetPropertyFileName(path);

            try
            {
                return ReadPropertyFile(propertyFile);
            }
            catch (System.InvalidOperationException e)
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInvalidMetaFile,
                    "Failed to deserialize a meta file.",
                    e);
            }
            catch (IOException e)
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverIOErrorReadingMetaFile,
                    "I/O error occured in reading meta file.",
                    e);
            }
            catch (System.UnauthorizedAccessException e)
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInsufficientAccessRightToMetaFile,
                    "Insufficient access right to the meta file.",
                    e);
            }
        }

        /// <summary>
        /// Creates the archived file of specified folder contents.
        /// </summary>
        /// <param name="src">The name of the folder to archive.</param>
        /// <param name="dest">The path of the folder in which the .exp files except description.sys are stored.</param>
        /// <param name="option">The archive option (password, file type, compression level, volume size and description).</param>
        /// <param name="progress">The callback to notify the progress.</param>
        /// <exception cref="ArgumentNullException">When <paramref name="src"/>,<paramref name="dest"/>or <paramref name="option"/> is null or empty.</exception>
        /// <exception cref="NotFoundException">When specified source/destination directory is not found.</exception>
        /// <exception cref="CancelledException">When cancelled in archiving.</exception>
        /// <exception cref="MemoryShortageException">When memory shortage occured in archiving.</exception>
        /// <exception cref="FailedToArchiveException">When failed to archive.</exception>
        /// <exception cref="FileArchiverException">When Argument invalid in archiving or zip.exe is not found.</exception>
        public void Archive(string src, string dest, ArchiveOption option, ProgressUpdateEventHandler progress)
        {
            this.logger.Debug("Archive file, src={0} ---> dst={1}", src, dest);
            // Running 7z.exe once with no arguments proves it can be launched before any directory
            // is created.
            this.CheckArchiveApplicationFileExistence();
            this.CheckBasicArgument(src, dest, option);

            this.ProgressUpdateHandler = progress;
            this.IsCancelled = false;
            // The total counts only non-empty source files, while the step counts "Compressing"
            // lines, so Step may not reach Max; IncreaseStep caps it and EndArchive forces
            // Complete.
            this.FileArchiverProgress = new FileArchiverProgress(this.GetArchiveFileCount(src));

            // If dest already exists, throw exception
            dest = Path.Combine(dest, Path.GetFileName(src));
            if (Directory.Exists(dest))
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverDirectoryAlreadyExist,
                    MESSAGE_DIRECTORY_ALREADY_EXIST);
            }

            // The metadata file is written before 7-Zip runs, because the second pass archives it
            // again as the password-check file.
            Directory.CreateDirectory(dest);
            this.CreatePropertyFile(dest, option);

            // Archive process for directory and passord file to check password.
            var archiveProcessList = new List<ArchiverProcessEnum> { ArchiverProcessEnum.Archive, ArchiverProcessEnum.ArchivePasswordFileToCheck };
            // The order matters: the data archive comes first, and the password-check archive is
            // built from the metadata file written above. A failure in either pass deletes the
            // whole output folder in CheckChildProcessExitCodeForArchive.
            foreach (var archiveProcess in archiveProcessList)
            {
                using (var ps = this.CreateProcess(archiveProcess, src, dest, option))
                {
                    ps.Start();
                    // Only stdout is read asynchronously. stderr is redirected but never read
                    // here, so heavy error output could fill the pipe.
                    ps.BeginOutputReadLine();
                    // WaitForExit() with no timeout also waits for the async output handlers to
                    // drain, so progress callbacks finish before EndArchive runs.
                    ps.WaitForExit();
                    this.EndArchive(ps);
                }
            }
        }

        /// <summary>
        /// Expands the specified archived file.
        /// </summary>
        /// <param name="src">The name of the path in which the .exp files except description.sys are placed.</param>
        /// <param name="dest">The path of the folder in which dataserver places received files.</param>
        /// <param name="option">The unarchive option (password and temporary directory).</param>
        /// <param name="progress">The callback to notify the progress.</param>
        /// <exception cref="ArgumentNullException">When <paramref name="src"/>,<paramref name="dest"/> or <paramref name="option"/> is null or empty.</exception>
        /// <exception cref="NotFoundException">When specified source/destination directory is not found.</exception>
        /// <exception cref="CancelledException">When cancelled in unarchiving.</exception>
        /// <exception cref="MemoryShortageException">When memory shortage occured in unarchiving.</exception>
        /// <exception cref="FailedToUnarchiveException">When failed to unarchive or specified archived file is not found or invalid.</exception>
        /// <exception cref="FileArchiverException">When Argument invalid in unarchiving or zip.exe is not found.</exception>
        public void Unarchive(string src, string dest, UnarchiveOption option, ProgressUpdateEventHandler progress)
        {
            this.logger.Debug("Unarchive file, src={0} ---> dst={1}", src, dest);
            this.CheckArchiveApplicationFileExistence();
            this.CheckBasicArgument(src, dest, option);
            // This lists the archive with 7-Zip; a missing archive file or exit code 2 (a corrupt
            // archive) stops here, before anything is extracted.
            this.CheckUnarchiveFileExistence(src);

            // No progress is reported during the password check, so its output lines don't advance
            // the bar.
            this.ProgressUpdateHandler = null; // disable because is not necessary to processing callback.
            this.FileArchiverProgress = null;
            this.IsCancelled = false;

            // decompress passowrd file to check password and throw exception when incorrect password.
            bool isValidPassword = false;
            // Archives without the password-check file skip straight to full extraction, and a
            // fatal error there is then reported without the password-specific code.
            if (System.IO.File.Exists(Path.Combine(src, DECOMPRESSED_PASSWORDFILE_TO_CHECK_NAME)))
            {
                using (var ps = this.CreateProcess(ArchiverProcessEnum.UnarchivePasswordFileToCheck, src, dest, option))
                {
                    ps.Start();
                    ps.BeginOutputReadLine();
                    ps.WaitForExit();
                    // isValidPassword is still false here, so a fatal exit from this step is
                    // reported as a password error.
                    this.EndUnarchive(ps, ArchiverProcessEnum.UnarchivePasswordFileToCheck, isValidPassword);
                }

                // This is reached only when the check extraction did not throw, meaning the
                // password opened the check file.
                isValidPassword = true;
            }

            this.ProgressUpdateHandler = progress;
            // The count comes from a separate 7-Zip test run over the whole archive, so the data
            // is decrypted once to count and once to extract.
            this.FileArchiverProgress = new FileArchiverProgress(this.GetUnarchiveFileCount(src, option)); // count the archived files in advance.
            using (var ps = this.CreateProcess(ArchiverProcessEnum.Unarchive, src, dest, option))
            {
                ps.Start();
                ps.BeginOutputReadLine();
                ps.WaitForExit();
                this.EndUnarchive(ps, ArchiverProcessEnum.Unarchive, isValidPassword);
            }
        }

        /// <summary>
        /// Gets the number of files to archive.
        /// </summary>
        /// <param name="path">The folder path of the files to get its number.</param>
        /// <returns>Number of files whose size is greater than 0.</returns>
        private int GetArchiveFileCount(string path)
        {
            // count files which file size is greater than 0.
            var directoryInfo = new DirectoryInfo(path);
            // Empty files are excluded, which may make Max differ from the number of files 7-Zip
            // reports.
            return directoryInfo.GetFiles("*", SearchOption.AllDirectories).ToArray().Where(p => { return p.Length != 0; }).Count();
        }

        /// <summary>
        /// Gets the number of unarchived files.
        /// </summary>
        /// <param name="path">The path of the archived files to get its number.</param>
        /// <param name="option">The unarchive option.</param>
        /// <returns>Archived file number.</returns>
        private int GetUnarchiveFileCount(string path, UnarchiveOption option)
        {
            this.logger.Debug("GetUnarhcivedFileCount Start, path={0}", path);

            // The test run has no destination; the empty string is never used by
            // CreateTestArchiveArgument.
            using (var ps = this.CreateProcess(ArchiverProcessEnum.CheckArchiveFile, path, string.Empty, option))
            {
                ps.Start();
                ps.BeginOutputReadLine();
                ps.BeginErrorReadLine();                
                ps.WaitForExit();
                // The exit code is only logged. If the test fails, the count keeps its previous
                // value, which may be 0 or a count left over from an earlier call on this
                // instance.
                var exitCode = ps.ExitCode;
                this.logger.Debug("GetUnarhcivedFileCount End, exitCode={0}, ArchivedFileCount={1}",
                        exitCode, this.ArchiveFileCount);
            }

            // ArchiveFileCount is an instance field written by the output handler, so it persists
            // between calls on the same FileArchiver.
            return this.ArchiveFileCount;
        }

        private void CreatePropertyFile(string path, ArchiveOption option)
        {
            ArchivedFileProperty archiveFileProperty = new ArchivedFileProperty();
            archiveFileProperty.FileType = option.FileType;
            archiveFileProperty.Revision = option.Revision;
            archiveFileProperty.Name = option.Name;
            archiveFileProperty.CreatedUser = option.User;
            archiveFileProperty.Comment = option.Comment;
            archiveFileProperty.CreateDate = option.Date;
            archiveFileProperty.DatabaseRevision = option.DatabaseRevision;

            string propertyFileName = string.Empty;
            // Any file type not in the map throws InvalidDataException before any file is written.
            if (this.fileType2PropertyFileNameMap.ContainsKey(archiveFileProperty.FileType))
            {
                propertyFileName = this.fileType2PropertyFileNameMap[archiveFileProperty.FileType];
            }
            else
            {
                throw new InvalidDataException("Not supported type." + "Type=" + archiveFileProperty.FileType);
            }

            // FileMode.Create overwrites an existing metadata file of the same name.
            using (var fs = new FileStream(Path.Combine(path, propertyFileName), FileMode.Create))
            {
                var serializer = new XmlSerializer(typeof(ArchivedFileProperty));
                serializer.Serialize(fs, archiveFileProperty);
                fs.Close();
            }
        }

        private ArchivedFileProperty ReadPropertyFile(string propertyFile)
        {
            var archivedFileProperty = new ArchivedFileProperty();
            using (FileStream propStream = new FileStream(propertyFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var serializer = new XmlSerializer(typeof(ArchivedFileProperty));
                archivedFileProperty = (ArchivedFileProperty)serializer.Deserialize(propStream);
            }

            // Deserialization succeeds even with missing elements, so the Name check here is the
            // only content validation.
            this.CheckArchivedFileProperty(archivedFileProperty);

            return archivedFileProperty;
        }

        /// <summary>
        /// Generate the process start info.
        /// </summary>
        /// <param name="procEnum">Enumerator of archiver process type.</param>
        /// <param name="src">The name of the directory/file to archive or the directory of the archived file.</param>
        /// <param name="dest">The name of the directory to create archived file or to extract files.</param>
        /// <param name="option">Archive or unarchive option.</param>
        /// <returns>Process object.</returns>
        private Process CreateProcess(ArchiverProcessEnum procEnum, string src, string dest, object option)
        {
            var ps = new Process();
            ps.StartInfo.FileName = this.zipExePath; // set path for 7z.exe
            ps.StartInfo.CreateNoWindow = true; // show no console window
            ps.StartInfo.UseShellExecute = false;
            ps.StartInfo.RedirectStandardOutput = true;
            // Redirects standard error output.
            ps.StartInfo.RedirectStandardError = true; // redirect 標準エラー出力
            // Delegate called whenever a line is read from standard error.
            ps.ErrorDataReceived += new DataReceivedEventHandler(this.OnErrorDataReceived); // 標準エラー出力から読まれたら呼ばれるデリゲート

            // Only the Archive, Unarchive and CheckArchiveFile processes attach stdout handlers.
            // The password-check processes still call BeginOutputReadLine, but nothing handles
            // their lines.
            if (procEnum == ArchiverProcessEnum.Archive)
            {
                // set an archive and an extract process
                ps.StartInfo.Arguments = this.CreateArchiveArgument(src, dest, (ArchiveOption)option);
                ps.EnableRaisingEvents = true; // when this process exits, raise event.
                ps.OutputDataReceived += new DataReceivedEventHandler(this.OnOutputArchiveDataReceived); // when read data from process, call the delegate.
            }
            else if (procEnum == ArchiverProcessEnum.Unarchive)
            {
                // set an unarchive and an decompress process.
                ps.StartInfo.Arguments = this.CreateUnarchiveArgument(src, dest, (UnarchiveOption)option);
                ps.EnableRaisingEvents = true; // when this process exits, raise event.
                ps.OutputDataReceived += new DataReceivedEventHandler(this.OnOutputUnarchiveDataReceived); // when read data from process, call the delegate.
            }
            else if (procEnum == ArchiverProcessEnum.CheckArchiveFile)
            {
                // set an check file process to get the count of archived files.
                ps.StartInfo.Arguments = this.CreateTestArchiveArgument(src, (UnarchiveOption)option);
                ps.OutputDataReceived += new DataReceivedEventHandler(this.OnOutputArchiveFileDataReceived); // when read data from process, call the delegate.
            }
            else if (procEnum == ArchiverProcessEnum.ArchivePasswordFileToCheck)
            {
                // set an archive
                ps.StartInfo.Arguments = this.CreateArchiveArgumentPasswordFileToCheck(dest, (ArchiveOption)option);
            }
            else if (procEnum == ArchiverProcessEnum.UnarchivePasswordFileToCheck)
            {
                // set an extract process
                ps.StartInfo.Arguments = this.CreateUnarchiveArgumentPasswordFileToCheck(src, dest, (UnarchiveOption)option);
            }

            return ps;
        }

        /// <summary>
        /// Create the argument string for archive process.
        /// </summary>
        /// <param name="path">The name of the directory/file to archive.</param>
        /// <param name="dest">The name of the directory/file to create archived directory/file path.</param>
        /// <param name="option">Archive option.</param>
        /// <returns>Argument string of Archive.</returns>
        private string CreateArchiveArgument(string path, string dest, ArchiveOption option)
        {
            StringBuilder sbArg = new StringBuilder("a -t7z ");
            // The archive path is the first quoted token. CheckChildProcessExitCodeForArchive
            // splits Arguments on quotes and takes token 1, so the order of these two quoted
            // arguments must stay fixed.
            sbArg.AppendFormat("\"{0}{3}{1}.{2}\" ", dest, this.fileName, this.fileExtension, Path.DirectorySeparatorChar);
            sbArg.AppendFormat("\"{0}\" ", path);

            return this.CreateArchiveArgument(option, sbArg);
        }

        /// <summary>
        /// Create the argument string for unarchive process.
        /// </summary>
        /// <param name="src">The directory in which the archived file is placed.</param>
        /// <param name="dest">The directory to extract files.</param>
        /// <param name="option">Unarchive option.</param>
        /// <returns>Argument string of Unarchive.</returns>
        private string CreateUnarchiveArgument(string src, string dest, UnarchiveOption option)
        {
            StringBuilder sbArg = new StringBuilder("x ");
            if (this.IsSplitted(src))
            {
                // When the whole-file archive is absent, the archive is assumed to be split, and
                // 7-Zip is pointed at the first volume.
                sbArg.AppendFormat("\"{0}{3}{1}.{2}.001\" ", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar); // when archive was splitted, specify the file name that has "*.001".
            }
            else
            {
                sbArg.AppendFormat("\"{0}{3}{1}.{2}\" ", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar);
            }

            return this.CreateUnarchiveArgument(dest, option, sbArg);
        }

        private string CreateUnarchiveArgument(string dest, UnarchiveOption option, StringBuilder sbArg)
        {
            // -o must be the second quoted token, because CheckChildProcessExitCodeForUnarchive
            // takes split token 3 as the destination. A quote inside src or dest shifts the
            // tokens.
            sbArg.AppendFormat("-o\"{0}\" ", dest);
            if (!string.IsNullOrEmpty(option.Password))
            {
                // QuoteArgument doubles embedded quotes, which also adds extra quote-split tokens
                // after the destination, so the index used for dest is unaffected.
                sbArg.AppendFormat("-p{0} ", QuoteArgument(option.Password));
            }
            sbArg.Append("-aoa "); // Decompress mode: overwrite all existing files
            sbArg.AppendFormat("-w{0} ", QuoteArgument(option.TmpDir)); // Temp dir

            return sbArg.ToString();
        }

        private bool IsSplitted(string src)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(src);
            // The archive is treated as split only when the whole file "name.ext" does not exist.
            // A missing archive also reads as split, and then the ".001" path is used.
            return directoryInfo.GetFiles(string.Format("{0}.{1}", this.fileName, this.fileExtension), SearchOption.TopDirectoryOnly).Count() == 0;
        }

        /// <summary>
        /// Create the argument string for test( get archive file) process.
        /// </summary>
        /// <param name="src">The directory in which the archived file is placed.</param>
        /// <param name="option">Unarchive option.</param>
        /// <returns>Argument string of test archived file.</returns>
        private string CreateTestArchiveArgument(string src, UnarchiveOption option)
        {
            StringBuilder sbArg = new StringBuilder("t ");
            if (this.IsSplitted(src))
            {
                sbArg.AppendFormat("\"{0}{3}{1}.{2}.001\" ", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar); // when archive was splitted, specify the file name that has "*.001".
            }
            else
            {
                sbArg.AppendFormat("\"{0}{3}{1}.{2}\" ", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar);
            }
            // The "*" wildcard tests every entry, so the "Files: " summary line covers the whole
            // archive.
            sbArg.Append("* ");
            if(!string.IsNullOrEmpty(option.Password))
            {
                sbArg.AppendFormat("-p{0} ", QuoteArgument(option.Password));
            }
            return sbArg.ToString();
        }

        private string CreateListArchiveArgument(string src)
        {
            string fileName;
            if (this.IsSplitted(src))
            {
                fileName = string.Format("{0}{3}{1}.{2}.001", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar); // when archive was splitted, specify the file name that has "*.001".
            }
            else
            {
                fileName = string.Format("{0}{3}{1}.{2}", src, this.fileName, this.fileExtension, Path.DirectorySeparatorChar);
            }

            // Only the volume chosen by IsSplitted is checked. With a split archive, only ".001"
            // must be present at this point.
            if (!System.IO.File.Exists(fileName))
            {
                throw new FailedToUnarchiveException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverArchivedFileNotFound,
                    "The specified archived file is not found.");
            }

            return string.Format("l \"{0}\"", fileName);
        }

        /// <summary>
        /// Quotes a value for the 7-zip command line.
        /// </summary>
        /// <param name="value">The value to quote.</param>
        /// <returns>Quoted value.</returns>
        private static string QuoteArgument(string value)
        {
            // Embedded quotes are doubled, and null becomes an empty quoted string. For example,
            // ab"c becomes "ab""c".
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// DataReceiveEventHandler for 7z process
        /// </summary>
        /// <param name="sender">Process object</param>
        /// <param name="e">DataReceiveEventHandler arg</param>
        private void OnOutputArchiveDataReceived(object sender, DataReceivedEventArgs e)
        {
            this.logger.Debug("OnOutputArchiveDataReceived, data={0}", e.Data);
            // During password-check runs the handler is null, so output lines are ignored.
            if (!this.IsProgressHanlderRegistered())
            {
                return;
            }

            // When child process processed one file, progress bar is updated.
            if (!string.IsNullOrEmpty(e.Data) && e.Data.Contains(CHECK_MESSAGE_COMPRESSING))
            {
                this.FileArchiverProgress.IncreaseStep(1);
                bool IsCancelButtonPushed = false;
                this.ProgressUpdateHandler.Invoke(this.FileArchiverProgress, out IsCancelButtonPushed);

                if (IsCancelButtonPushed == true)
                {
                    Process ps = sender as Process;
                    if (ps != null && !ps.HasExited)
                    {
                        // Killing 7z.exe ends WaitForExit. The exit code then comes from the kill,
                        // not from 7-Zip, so the cancel is recorded for the exit-code check.
                        this.IsCancelled = true;
                        ps.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// DataReceiveEventHandler for 7z process.
        /// </summary>
        /// <param name="sender">Process object</param>
        /// <param name="e">DataReceiveEventHandler arg</param>
        private void OnOutputUnarchiveDataReceived(object sender, DataReceivedEventArgs e)
        {
            this.logger.Debug("OnOutputUnarchiveDataReceived, data={0}", e.Data);
            if (!this.IsProgressHanlderRegistered())
            {
                return;
            }

            if (!string.IsNullOrEmpty(e.Data))
            {
                // A line with a backslash past the first character counts as one extracted file.
                // Substring from that index always includes the backslash, so the emptiness check
                // never fails.
                int fileNameIndex = e.Data.LastIndexOf("\\");
                if (fileNameIndex > 0 && !string.IsNullOrEmpty(e.Data.Substring(fileNameIndex)))
                {
                    this.FileArchiverProgress.IncreaseStep(1);
                    bool IsCancelButtonPushed = false;
                    this.ProgressUpdateHandler.Invoke(this.FileArchiverProgress, out IsCancelButtonPushed);

                    if (IsCancelButtonPushed == true)
                    {
                        Process ps = sender as Process;
                        if (ps != null && !ps.HasExited)
                        {
                            this.IsCancelled = true;
                            ps.Kill();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DataReceiveEventHandler for 7z process.
        /// </summary>
        /// <param name="sender">Process object</param>
        /// <param name="e">DataReceiveEventHandler arg</param>
        private void OnOutputArchiveFileDataReceived(object sender, DataReceivedEventArgs e)
        {
            this.logger.Debug("OnOutputArchiveFileDataReceived, data={0}", e.Data);
            if (!string.IsNullOrEmpty(e.Data) && e.Data.Contains(CHECK_MESSAGE_FILECOUNT))
            {
                // The text after "Files: " must be a plain integer. Anything else makes
                // Convert.ToInt32 throw FormatException on the output-reader thread.
                this.ArchiveFileCount = System.Convert.ToInt32(e.Data.Substring(CHECK_MESSAGE_FILECOUNT.Length));
                this.logger.Debug("Find ArchiveFileCount={0}", this.ArchiveFileCount);
            }
        }

        /// <summary>
        /// callback when receive data from error output stream, output message.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Event args.</param>
        private void OnErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            this.logger.Debug("OnErrorDataReceived, data={0}", e.Data);
        }

        /// <summary>
        /// Archive post-processing.
        /// </summary>
        /// <param name="ps">Proccess of archive or decompress.</param>
        private void EndArchive(Process ps)
        {
            this.logger.Debug("Exit code: {0}", ps.ExitCode);
            // Any non-zero code goes to the exit-code check. Codes other than 1, 2, 7, 8 and 255
            // delete the output but don't throw, so the method returns normally, unless the user
            // cancelled.
            if (ps.ExitCode != 0)
            {
                this.CheckChildProcessExitCodeForArchive(ps);
            }

            // just show last status on gui.
            if (this.IsProgressHanlderRegistered())
            {
                // Step is forced to Max on success so the UI shows completion even when the
                // per-line count fell short.
                this.FileArchiverProgress.Complete();
                bool IsCancelButtonPushed = false;
                this.ProgressUpdateHandler.Invoke(this.FileArchiverProgress, out IsCancelButtonPushed);
            }
        }

        /// <summary>
        /// Unarchive post-processing.
        /// </summary>
        /// <param name="ps">Proccess of archive or decompress.</param>
        /// <param name="psType">Process type of archive or decompress.</param>
        /// <param name="isValidPassword">true if the password has already been verified.</param>
        private void EndUnarchive(Process ps, ArchiverProcessEnum psType, bool isValidPassword)
        {
            this.logger.Debug("Exit code: {0}", ps.ExitCode);
            if (ps.ExitCode != 0)
            {
                this.CheckChildProcessExitCodeForUnarchive(ps, psType, isValidPassword);
            }

            // just show last status on gui.
            if (this.IsProgressHanlderRegistered())
            {
                this.FileArchiverProgress.Complete();
                bool IsCancelButtonPushed = false;
                this.ProgressUpdateHandler.Invoke(this.FileArchiverProgress, out IsCancelButtonPushed);
            }
        }

        #region Check Result Methods
        /// <summary>
        /// Check the basic validation of the arguments.
        /// </summary>
        /// <param name="src">The name of the directory to archive/unarchive.</param>
        /// <param name="dest">The name of the directory to create archiving/unarchiving directory.</param>
        /// <param name="option">The option holding the password for extracting/expanding.</param>
        /// <exception cref="ArgumentNullException">When <paramref name="src"/>,<paramref name="dest"/> or <paramref name="option"/> is null or empty.</exception>
        /// <exception cref="NotFoundException">When specified source directory is not found.</exception>
        private void CheckBasicArgument(string src, string dest, IBasicArchiveOption option)
        {
            if (string.IsNullOrEmpty(src))
            {
                throw new ArgumentNullException("src");
            }

            if (string.IsNullOrEmpty(dest))
            {
                throw new ArgumentNullException("dest");
            }

            if (option == null)
            {
                // Passes the "option" constant as the parameter name; the name comes from
                // PASSWORDFILE_TO_CHECK_EXTENSION.
                throw new ArgumentNullException(PASSWORDFILE_TO_CHECK_EXTENSION);
            }

            // Both archiving and extraction require a password, so the empty-password branches in
            // the argument builders are never reached from the public methods.
            if (String.IsNullOrEmpty(option.Password))
            {
                throw new ArgumentNullException("option.Password");
            }

            if (System.IO.File.Exists(dest))
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverSpecifiedDestDirIsFile,
                    "The specified destination direcitory path is file path.");
            }
            if (!Directory.Exists(src))
            {
                throw new NotFoundException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverNotFoundSpecifiedSrcDir,
                    "The specified source directory is not found.");
            }
        }

        /// <summary>
        /// Check existence of the 7-zip.
        /// </summary>
        /// <exception cref="FileArchiverException">When zip.exe is not found.</exception>
        private void CheckArchiveApplicationFileExistence()
        {
            using (var ps = new Process())
            {
                try
                {
                    ps.StartInfo.FileName = this.zipExePath; // set path for 7z.exe
                    ps.StartInfo.CreateNoWindow = true; // show no console window
                    ps.StartInfo.UseShellExecute = false;
                    ps.Start();
                    // Any start failure, such as a missing exe, is wrapped as not found. Only
                    // 7z.exe is launched, so a missing 7z.dll is not detected by this check.
                    ps.WaitForExit();
                }
                catch (Exception e)
                {
                    throw new FileArchiverException(
                        ErrorCodeDetailServerInternalProjectManagementService.ArchiveApplicatonFileNotFound,
                        MESSAGE_ZIPEXE_NOTFOUND,
                        e);
                }
            }
        }

        /// <summary>
        /// Check the specified file.
        /// </summary>
        /// <exception cref="FailedToUnarchiveException">When the specified archived file is not found or invalid.</exception>
        private void CheckUnarchiveFileExistence(string src)
        {
            using (var ps = new Process())
            {
                ps.StartInfo.FileName = this.zipExePath; // set path for 7z.exe
                ps.StartInfo.Arguments = this.CreateListArchiveArgument(src);
                ps.StartInfo.CreateNoWindow = true; // show no console window
                ps.StartInfo.UseShellExecute = false;
                ps.Start();
                ps.WaitForExit();

                // Only exit code 2 is treated as invalid; other non-zero list results let
                // extraction go ahead.
                if (ps.ExitCode == EXIT_CODE_FATAL)
                {
                    throw new FailedToUnarchiveException(
                        ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInvalidArchiveFile,
                        "The specified archived file is invalid.");
                }
            }
        }

        /// <summary>
        /// Check whether it was able to exit the process normally or not.
        /// </summary>
        /// <param name="process">The process to check whether exited normally or not.</param>
        /// <returns>True when exit normally.</returns>
        private bool IsChildProcessExited(Process process)
        {
            // Exit code 1 (a warning) also counts as a normal exit here.
            if (process.ExitCode == EXIT_CODE_NO_ERROR || process.ExitCode == EXIT_CODE_WARN)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check the specified child process exit code for unarchive.
        /// </summary>
        /// <param name="ps">The process completed.</param>
        /// <param name="psType">Process type of archive or decompress.</param>
        /// <param name="isValidPassword">true if the password has already been verified.</param>
        private void CheckChildProcessExitCodeForUnarchive(Process ps, ArchiverProcessEnum psType, bool isValidPassword)
        {
            // Token 3 of the quote split is the -o destination path; for example, x "S\data.exp"
            // -o"D" gives the tokens x , S\data.exp,  -o, D. The extracted "fileName" subfolder
            // under it is removed on every failure.
            string dest = Path.Combine(ps.StartInfo.Arguments.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries)[3], this.fileName);
            if (Directory.Exists(dest))
            {
                FileOperator.DeleteDirectory(dest, true);
            }

            if (ps.ExitCode == EXIT_CODE_USER_STOPPED || this.IsCancelled)
            {
                throw new CancelledException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToUnarchive,
                    MESSAGE_USER_CANCELLED);
            }
            else if (ps.ExitCode == EXIT_CODE_NOT_ENOUGH_MEM)
            {
                throw new MemoryShortageException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToUnarchive,
                    MESSAGE_NOT_ENOUGH_MEMORY);
            }
            else if (ps.ExitCode == EXIT_CODE_CMD_LINE_ERROR)
            {
                // command line error
                throw new MemoryShortageException(
                    ErrorCodeDetailServerInternalProjectManagementService.GeneralError,
                    MESSAGE_CMD_LINE_ERROR);
            }
            else if (ps.ExitCode == EXIT_CODE_WARN)
            {
                throw new FailedToUnarchiveException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToUnarchive,
                    MESSAGE_UNARCHIVE_WARN_ERROR);
            }
            else if (ps.ExitCode == EXIT_CODE_FATAL)
            {
                // Once the check file has opened, a fatal error during the real extraction is
                // reported as storage shortage rather than a generic fatal error.
                if (isValidPassword)
                {
                    throw new FailedToUnarchiveException(
                        ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalErrorStorageShortage,
                        MESSAGE_UNARCHIVE_FATAL_ERROR);
                }
                else if (psType == ArchiverProcessEnum.UnarchivePasswordFileToCheck)
                {
                    throw new FailedToUnarchiveException(
                        ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalErrorPassword,
                        MESSAGE_UNARCHIVE_FATAL_ERROR);
                }
                else if (psType == ArchiverProcessEnum.Unarchive)
                {
                    throw new FailedToUnarchiveException(
                        ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalError,
                        MESSAGE_UNARCHIVE_FATAL_ERROR);
                }
            }
        }

        /// <summary>
        /// Check the specified child process exit code.
        /// </summary>
        /// <param name="ps">The process completed.</param>
        private void CheckChildProcessExitCodeForArchive(Process ps)
        {
            // Token 1 is the archive path, and its folder is the output folder created in Archive,
            // so it is deleted on any failure in either pass.
            string dest = new FileInfo(ps.StartInfo.Arguments.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries)[1]).DirectoryName;
            if (Directory.Exists(dest))
            {
                FileOperator.DeleteDirectory(dest, true);
            }

            if (ps.ExitCode == EXIT_CODE_USER_STOPPED || this.IsCancelled)
            {
                throw new CancelledException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToArchive,
                    MESSAGE_USER_CANCELLED);
            }
            else if (ps.ExitCode == EXIT_CODE_NOT_ENOUGH_MEM)
            {
                throw new MemoryShortageException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToArchive,
                    MESSAGE_NOT_ENOUGH_MEMORY);
            }
            else if (ps.ExitCode == EXIT_CODE_CMD_LINE_ERROR)
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.GeneralError,
                    MESSAGE_CMD_LINE_ERROR);
            }
            else if (ps.ExitCode == EXIT_CODE_WARN)
            {
                throw new FailedToArchiveException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFailToArchive,
                    MESSAGE_ARCHIVE_WARN_ERROR);
            }
            else if (ps.ExitCode == EXIT_CODE_FATAL)
            {
                throw new FailedToArchiveException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverFatalError,
                    MESSAGE_ARCHIVE_FATAL_ERROR);
            }
        }

        /// <summary>
        /// Check given data received handler is null
        /// </summary>
        /// <returns>True = receive data hanlder registered, False = not registerd</returns>
        private bool IsProgressHanlderRegistered()
        {
            return this.ProgressUpdateHandler != null;
        }

        #endregion Check Result Methods

        #region Archived file Method
        /// <summary>
        /// Check whether the archived file property is valid or not.
        /// </summary>
        /// <param name="property">The archived file property to check.</param>
        /// <exception cref="FileArchiverException">When the name of <paramref name="property"/> is null or empty.</exception>
        private void CheckArchivedFileProperty(ArchivedFileProperty property)
        {
            if (string.IsNullOrEmpty(property.Name))
            {
                throw new FileArchiverException(
                    ErrorCodeDetailServerInternalProjectManagementService.FileArchiverInvalidMetaFile,
                    "Meta file is invalid.");
            }
        }

        /// <summary>
        /// Get the path of the property file in the specified folder.
        /// </summary>
        /// <param name="path">The name of the folder to describe property file.</param>
        /// <returns>Path of the property file.</returns>
        private string GetPropertyFileName(string path)
        {
            string propertyFile = Path.Combine(path, PROPERTY_FILE_NAME);
            if (System.IO.File.Exists(propertyFile))
            {
                return propertyFile;
            }

            // Dictionary value order is not guaranteed, so if both export and backup files exist,
            // which one is read is unspecified.
            foreach(var fileName in this.fileType2PropertyFileNameMap.Values)
            {
                propertyFile = Path.Combine(path, fileName);
                if (System.IO.File.Exists(propertyFile))
                {
                    return propertyFile;
                }
            }

            throw new NotFoundException(
                ErrorCodeDetailServerInternalProjectManagementService.FileArchiverMetaFileNotFound,
                string.Format(CultureInfo.InvariantCulture, "The specified property file is not found, Path={0}.", path));
        }
        #endregion Archived file Method

        #region Password Check Method
        /// <summary>
        /// Create the argument string for archive passord file to check password.
        /// </summary>
        /// <param name="dest">The name of the directory/file to create archived directory/file path.</param>
        /// <param name="option">Archive option.</param>
        /// <returns>Argument string of Archive.</returns>
        private string CreateArchiveArgumentPasswordFileToCheck(string dest, ArchiveOption option)
        {
            StringBuilder sbArg = new StringBuilder("a -t7z ");
            sbArg.AppendFormat("\"{0}{3}{1}.{2}\" ", dest, PASSWORDFILE_TO_CHECK_NAME, PASSWORDFILE_TO_CHECK_EXTENSION, Path.DirectorySeparatorChar);
            // The metadata file must already exist in dest. The dictionary indexer throws
            // KeyNotFoundException for an unmapped type, though CreatePropertyFile has already
            // rejected those.
            sbArg.AppendFormat("\"{0}\" ", Path.Combine(dest, this.fileType2PropertyFileNameMap[option.FileType]));

            return this.CreateArchiveArgument(option, sbArg);
        }

        /// <summary>
        /// Append the option switches to the argument string for archive process.
        /// </summary>
        /// <param name="option">Archive option.</param>
        /// <param name="sbArgument">Argument string to append to.</param>
        /// <returns>Argument string of Archive.</returns>
        private string CreateArchiveArgument(ArchiveOption option, StringBuilder sbArgument)
        {
            if (!string.IsNullOrEmpty(option.Password))
            {
                sbArgument.AppendFormat("-p{0} ", QuoteArgument(option.Password));
            }

            // CompressionLevel is passed as a number, so -mx gets 0, 1, 3, 5, 7 or 9 from the enum
            // values.
            sbArgument.AppendFormat("-mx{0} ", (int)option.CompressionLevel);
            // -ssw compresses files that are open for writing by another process, instead of
            // skipping them.
            sbArgument.Append("-ssw "); // If one file is being used, it is compressed.
            // Zero or a negative value means a single archive file. Otherwise 7-Zip writes
            // name.ext.001, .002 and so on, which is why the password file is read as
            // "description.option.001".
            if (option.VolumeSizeMB > 0)
            {
                sbArgument.AppendFormat("-v{0}m ", option.VolumeSizeMB); // Split output archive file size
            }

            return sbArgument.ToString();
        }

        /// <summary>
        /// Create the argument string for unarchive passord file to check password.
        /// </summary>
        /// <param name="src">The directory in which the password file is placed.</param>
        /// <param name="dest">The directory to extract the password file.</param>
        /// <param name="option">Unarchive option.</param>
        /// <returns>Argument string of Unarchive.</returns>
        private string CreateUnarchiveArgumentPasswordFileToCheck(string src, string dest, UnarchiveOption option)
        {
            StringBuilder sbArg = new StringBuilder("x ");
            // The ".001" suffix matches DECOMPRESSED_PASSWORDFILE_TO_CHECK_NAME, so this works
            // only when the check archive was written with volume splitting.
            sbArg.AppendFormat("\"{0}{1}description.option.001\" ", src, Path.DirectorySeparatorChar);

            return this.CreateUnarchiveArgument(dest, option, sbArg);
        }
        #endregion Password Check Method

        #region local ENUM
        /// <summary>
        /// 7-zip execution process type
        /// </summary>
        private enum ArchiverProcessEnum
        {
            /// <summary>
            /// archive
            /// </summary>
            Archive,

            /// <summary>
            /// unarchive
            /// </summary>
            Unarchive,

            /// <summary>
            /// check archived file
            /// </summary>
            CheckArchiveFile,

            /// <summary>
            ///  archive passord file to check password.
            /// </summary>
            ArchivePasswordFileToCheck,

            /// <summary>
            /// unarchive passord file bechecked password.
            /// </summary>
            UnarchivePasswordFileToCheck
        }
        #endregion local ENUM
    }
}
