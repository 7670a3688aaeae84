/*
 * Defines the names of custom properties kept on versioned files, the text values stored in them,
 * and conversions between those texts and typed values. Timestamps are stored as the
 * invariant-culture decimal form of DateTime.ToBinary and read back with FromBinary, so the two
 * GetOriginaFileTimestampInUtc overloads round-trip. FileStatus text maps to FileStatusType by
 * exact string match in one direction and by a switch in the other. The KeepOriginaFileTimestamp
 * name and its two parsers are marked obsolete with the error flag set, so any reference to them
 * fails to compile.
 */
using System;
using System.Globalization;
using Welbetor.IA.daltaRix.ChronusENG.Services;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// ファイルプロパティヘルパークラス
    /// </summary>
    public static class FilePropertyHelper
    {
        /// <summary>プロダクトバージョンプロパティです。</summary>
        public const string ProductVersions = "ProductVersions";

        /// <summary>
        /// GenerationStatusプロパティです。
        /// </summary>
        public static readonly string GenerationStatus = "GenerationStatus";

        /// <summary>
        /// WorkMasterSupportedプロパティです。
        /// </summary>
        public static readonly string WorkMasterSupported = "WorkMasterSupported";

        /// <summary>
        /// LatestMasterChangeSetIdプロパティです。
        /// </summary>
        public static readonly string LatestMasterChangeSetId = "LatestMasterChangeSetId";

        /// <summary>
        /// KeepOriginaFileTimestampプロパティです。
        /// </summary>
        [Obsolete("This property will be deleted.",true)]
        public static readonly string KeepOriginaFileTimestamp = "KeepOriginaFileTimestamp";

        /// <summary>
        /// OriginaFileTimestampInUtcプロパティです。
        /// </summary>
        public static readonly string OriginaFileTimestampInUtc = "OriginaFileTimestampInUtc";

        /// <summary>Authorプロパティです。</summary>
        public static readonly string Author = "Author";

        /// <summary>FileStatusプロパティです。</summary>
        public static readonly string FileStatus = "FileStatus";

        /// <summary>Workプロパティです。</summary>
        public static readonly string Work = "Work";

        /// <summary>Masterプロパティです。</summary>
        public static readonly string Master = "Master";

        /// <summary>WorkMasterIsSupportedWithAutoOptionプロパティです。</summary>
        public static readonly string WorkMasterIsSupportedWithAutoOption = "WorkMasterIsSupportedWithAutoOption";

        /// <summary>WorkMasterIsSupportedWithManualOptionプロパティです。</summary>
        public static readonly string WorkMasterIsSupportedWithManualOption = "WorkMasterIsSupportedWithManualOption";

        /// <summary>WorkMasterIsNotSupportedプロパティです。</summary>
        public static readonly string WorkMasterIsNotSupported = "WorkMasterIsNotSupported";

        /// <summary>FileStatusAddedプロパティです。</summary>
        public static readonly string FileStatusAdded = "FileStatusAdded";

        /// <summary>FileStatusDeletedプロパティです。</summary>
        public static readonly string FileStatusDeleted = "FileStatusDeleted";

        /// <summary>FileStatusHandledプロパティです。</summary>
        public static readonly string FileStatusHandled = "FileStatusHandled";

        /// <summary>
        /// KeepOriginaFileTimestampプロパティの値を解析します。
        /// </summary>
        /// <param name="value">KeepOriginaFileTimestampプロパティ文字列</param>
        /// <returns>true：変更前のタイムスタンプを維持する / false：変更前のタイムスタンプを維持しない</returns>
        /// <exception cref="FormatException">書式が不正です。</exception>
        [Obsolete("This Method will be deleted. Not use property 'KeepOriginaFileTimestamp' ",true)]
        internal static bool GetKeepOriginaFileTimestamp(string value)
        {
            // An absent or empty value means false.
            if (string.IsNullOrEmpty(value))
                return false;
            // bool.Parse accepts "True" or "False" in any letter case and throws FormatException
            // for anything else.
            return bool.Parse(value);
        }

        /// <summary>
        /// KeepOriginaFileTimestampプロパティの値を解析します。
        /// </summary>
        /// <param name="value">変更前のタイムスタンプを維持するか</param>
        /// <returns>true：変更前のタイムスタンプを維持する / false：変更前のタイムスタンプを維持しない</returns>
        [Obsolete("This Method will be deleted. Not use property 'KeepOriginaFileTimestamp' ", true)]
        internal static string GetKeepOriginaFileTimestamp(bool value)
        {
            // Produces "True" or "False", the form bool.Parse reads back.
            return value.ToString();
        }

        /// <summary>
        /// OriginaFileTimestampInUtcプロパティの値を解析します。
        /// </summary>
        /// <param name="value">OriginaFileTimestampInUtcプロパティ文字列</param>
        /// <param name="dateTime">変更前のタイムスタンプ</param>
        /// <returns>true：変更前のタイムスタンプがある</returns>
        public static bool GetOriginaFileTimestampInUtc(string value, out DateTime dateTime)
        {
            // A null or empty value is reported as a service error, unlike a malformed value,
            // which is reported below as an argument error.
            if (string.IsNullOrEmpty(value))
                throw new RevisionServiceException(ErrorCodeDetailServerServiceRevisionService.General, string.Format(CultureInfo.CurrentCulture,
                    "Invalid file timestamp value {0}.", value));

            try
            {
                // Parsed with the invariant culture to match how the value is written; FromBinary
                // restores the ticks together with the DateTimeKind that ToBinary encoded.
                dateTime = DateTime.FromBinary(long.Parse(value, CultureInfo.InvariantCulture));
                // The method never returns false, because every failure throws.
                return true;
            }
            catch (Exception e)
            {
                // Any parse or range failure, such as non-numeric text or a number outside the
                // long range, is wrapped in ArgumentException with the original as the inner
                // exception, so callers get one exception type for malformed values.
                throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    "Argument is invalid value {0}", value), e);
            }
        }

        /// <summary>
        /// OriginaFileTimestampInUtcプロパティの値を作成します。
        /// </summary>
        /// <param name="dateTime">変更前のタイムスタンプ</param>
        /// <returns>OriginaFileTimestampInUtcプロパティ文字列</returns>
        public static string GetOriginaFileTimestampInUtc(DateTime dateTime)
        {
            // ToBinary packs the DateTimeKind together with the ticks, and the invariant culture
            // keeps the number free of culture-specific formatting.
            return dateTime.ToBinary().ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// FileStatusプロパティの値を解析します。
        /// </summary>
        /// <param name="fileStatusPropertyValue">FileStatusプロパティ文字列</param>
        /// <returns>FileStatusType</returns>
        /// <exception cref="ArgumentException">書式が不正です。</exception>
        public static FileStatusType ConvertToFileStatusType(string fileStatusPropertyValue)
        {
            // A missing property maps to Non, so a file without a FileStatus gets no status
            // instead of an error.
            if (fileStatusPropertyValue == null)
            {
                return FileStatusType.Non;
            }

            // The comparison is ordinal and case-sensitive, so differently cased text is rejected
            // below.
            if (fileStatusPropertyValue == FileStatusAdded)
            {
                return FileStatusType.Added;
            }

            if (fileStatusPropertyValue == FileStatusDeleted)
            {
                return FileStatusType.Deleted;
            }

            if (fileStatusPropertyValue == FileStatusHandled)
            {
                return FileStatusType.Handled;
            }

            // Any text other than the three known values, including an empty string, throws.
            throw new ArgumentException("ioIOMPropertyValue == " + fileStatusPropertyValue + ". ioIOMPropertyValue is " + FileStatusAdded + " or " + FileStatusDeleted + " or " + FileStatusHandled +" or null.");
        }

        /// <summary>
        /// FileStatusプロパティの値を解析します。
        /// </summary>
        /// <param name="ioIOMFileStatusType">FileStatus</param>
        /// <returns>
        /// FileStatusプロパティの値
        /// </returns>
        /// <exception cref="ArgumentException">書式が不正です。</exception>
        public static string ConvertToFileStatusPropertyValue(FileStatusType ioIOMFileStatusType)
        {
            // Only the three statuses that have a property text are accepted. Non and any other
            // value throw, so Non has no text form and only null maps back to it.
            switch (ioIOMFileStatusType)
            {
                case FileStatusType.Added:
                    return FileStatusAdded;
                case FileStatusType.Deleted:
                    return FileStatusDeleted;
                case FileStatusType.Handled:
                    return FileStatusHandled;
                default:
                    throw new ArgumentException("ioIOMFileStatusType == " + ioIOMFileStatusType);
            }
        }
    }
}
