/*
 * Turns a repository hook rejection raised during commit into a canceled ServiceResult that
 * carries the hook's error code and text. Decode rejects a null exception and hands off to
 * DecodePrivate, which parses the root cause message in two regex stages. When any stage fails, it
 * logs the whole exception at error level and returns null, so the caller can treat the cause as
 * unknown.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// チェックインエラーの原因を<see cref="ServiceResult" />に変換するプロセスです
    /// </summary>
    internal static class CommitFailureCause
    {
        /// <summary>
        /// <see cref="SharpSvn.SvnRepositoryHookException"/>から<see cref="ServiceResult"/>に変換します
        /// </summary>
        /// <param name="exception"><see cref="SharpSvn.SvnRepositoryHookException"/></param>
        /// <returns>チェックインエラーの原因が確定できなかった場合は<c>null</c>を返します</returns>
        internal static ServiceResult Decode(SvnRepositoryHookException exception)
        {
            if (null == exception)
            {
                throw new ArgumentNullException("exception");
            }

            return DecodePrivate(exception);
        }

        /// <summary>
        /// <see cref="SharpSvn.SvnRepositoryHookException"/>から<see cref="ServiceResult"/>に変換します
        /// </summary>
        /// <param name="exception"><see cref="SharpSvn.SvnRepositoryHookException"/></param>
        /// <returns>チェックインエラーの原因が確定できなかった場合は<c>null</c></returns>
        private static ServiceResult DecodePrivate(SvnRepositoryHookException exception)
        {
            // Without a root cause message there is nothing to parse; the exception is still
            // logged, including when RootCause itself is null.
            if ((null == exception.RootCause) || string.IsNullOrEmpty(exception.RootCause.Message))
            {
                // エラーメッセージを含まなかったので戻す。
                WriteLogForUnhandledException(exception);
                return null;
            }

            GetLogger().Debug("SvnErrorCode={0}", exception.SvnErrorCode);
            // The greedy prefix plus Singleline means the capture starts after the last "(exit
            // code N) with output:" marker and runs to the end of the message, across line breaks.
            var errorCodeAndDescriptionRegex = new Regex(".+\\(exit code [0-9]+\\) with output:" + string.Format(CultureInfo.InvariantCulture, "(?<{0}>.+)", RegexGroupName.errorCodeAndDescription.ToString()), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var matchSet = errorCodeAndDescriptionRegex.Match(exception.RootCause.Message);
            if (!matchSet.Success)
            {
                // エラーメッセージを含まなかったので戻す。
                WriteLogForUnhandledException(exception);
                return null;
            }

            // Leading whitespace, such as the newline after the colon, is dropped from the
            // captured hook output.
            string stdout = matchSet.Groups[RegexGroupName.errorCodeAndDescription.ToString()].Value.TrimStart();

            // Expects a bracketed code of four and eight hex digits, a space, then a description
            // running to the end. For example, "[00A1-0000002F] Rejected by rule" gives code
            // "00A1-0000002F" and description "Rejected by rule"; IgnoreCase also accepts
            // lower-case hex.
            var descriptionRegex = new Regex("\\[(?<" + RegexGroupName.errorcode.ToString() + ">[0-9A-F]{4}-[0-9A-F]{8})\\] (?<" + RegexGroupName.description.ToString() + ">.+$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            matchSet = descriptionRegex.Match(stdout);
            if (!matchSet.Success)
            {
                // エラーメッセージを含まなかったので戻す。
                WriteLogForUnhandledException(exception);
                return null;
            }

            var description = matchSet.Groups[RegexGroupName.description.ToString()].Value;
            var errorCode = matchSet.Groups[RegexGroupName.errorcode.ToString()].Value;

            // Both captures must be non-empty before a result is built; otherwise the same
            // log-and-null path is taken.
            if (string.IsNullOrEmpty(description) || string.IsNullOrEmpty(errorCode))
            {
                // エラーメッセージを含まなかったので戻す。
                WriteLogForUnhandledException(exception);
                return null;
            }

            // Hook rejections are reported as Canceled rather than as errors, and ErrorCode.Parse
            // receives the exact captured code text.
            return new ServiceResult(ResultType.Canceled, description, ErrorCode.Parse(errorCode));
        }

        /// <summary>
        /// 正規表現のルールが変化してもこれを変えればOK
        /// </summary>
        private enum RegexGroupName
        {
            /// <summary>
            /// Member names double as the regex group names and as the lookup keys, so the pattern
            /// and the lookup stay in step when one is renamed.
            /// </summary>
            errorCodeAndDescription,
            errorcode,
            description,
        }

        /// <summary>
        /// ロガーを取得する
        /// </summary>
        /// <returns>ロガー</returns>
        private static ILogger GetLogger()
        {
            return LoggerManager.Instance.GetLogger(typeof(CommitFailureCause).Name);
        }

        /// <summary>
        /// 不明なエラーメッセージを含んだ例外をログに書きこむ
        /// </summary>
        /// <param name="exception">ロガー</param>
        private static void WriteLogForUnhandledException(SvnRepositoryHookException exception)
        {
            // When a root cause exists, its type name is logged alongside the exception text.
            if (null == exception.RootCause)
            {
                GetLogger().Error("unhandled SvnRepositoryHookException {0}", exception.ToString());
            }
            else
            {
                GetLogger().Error("unhandled SvnRepositoryHookException {0} {1}", exception.RootCause.GetType().Name, exception.ToString());
            }
        }
    }
}
