using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Defines that a commit failure cause by lock.
    /// </summary>
    public class CommitFailureCauseByLock 
    {
        private enum RegexGroupName
        {
            message,
            pathlist
        }

        /// <summary>
        /// This is a C# escaped literal, so the string holds five backslashes. The same string is
        /// written into the encoded text and inserted into the Regex pattern, so changing it
        /// changes both the encoding and how the pattern reads it.
        /// </summary>
        private const string MARK = "\\\\\\\\\\";

        /// <summary>
        /// Get a message text of lock failure.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Get a path which the cause fail commit.
        /// </summary>
        public IEnumerable<Rpr> Paths { get; private set; }

        /// <summary>
        /// Initializes a new instance of the CommitFailureCauseByLock class.
        /// </summary>
        /// <param name="messageText">Message text</param>
        /// <param name="paths">Paths</param>
        public CommitFailureCauseByLock(string messageText, IEnumerable<Rpr> paths)
        {
            if (string.IsNullOrEmpty(messageText))
            {
                throw new ArgumentException("empty message", "messageText");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }
            this.Message = messageText;
            this.Paths = paths;
        }

        /// <summary>
        /// Encodes a message text and paths to string that contains a locked path list.
        /// </summary>
        /// <param name="messageText">Message text.</param>
        /// <param name="paths">Paths</param>
        /// <returns>String that contains a locked path list.</returns>
        public static string Encocde(string messageText, IEnumerable<Rpr> paths)
        {
            if (string.IsNullOrEmpty(messageText))
            {
                throw new ArgumentException("empty message", "messageText");
            }
            if (paths == null)
            {
                throw new ArgumentNullException("paths");
            }

            StringBuilder builder = new StringBuilder();
            // AppendLine puts Environment.NewLine after the message. Decode trims those characters
            // off the end of the captured message again.
            builder.AppendLine(messageText);
            builder.Append(MARK);
            builder.Append(Rpr.Serialize(paths));
            builder.Append(MARK);
            return builder.ToString();
        }

        /// <summary>
        /// Decodes a locked path information.
        /// </summary>
        /// <param name="source">String that contains a locked path information to decode .</param>
        /// <returns>A locked path information it decodes. when the decoding fails, return null.</returns>
        public static CommitFailureCauseByLock Decode(string source)
        {
            // The pattern inserts MARK twice in a row wherever the format says {1}{1}. The two
            // capture groups are greedy and Singleline lets them cross line breaks, so with
            // several marker runs in the text the match lands on the last one that fits.
            var pattern = new Regex(
                string.Format(
                    CultureInfo.InvariantCulture,
                    @"(?<{0}>.+){1}{1}(?<{2}>.+){1}{1}", 
                    RegexGroupName.message, 
                    MARK, 
                    RegexGroupName.pathlist), 
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match match = pattern.Match(source);

            // Returns null, without throwing, when the text has no marker pair. Callers can pass
            // any failure message and treat null as "not a lock failure".
            if (!match.Success)
            {
                return null;
            }

            // A message made only of line breaks trims to empty and is replaced below, because the
            // constructor rejects an empty message.
            string message = match.Groups[RegexGroupName.message.ToString()].Value.TrimEnd(Environment.NewLine.ToCharArray());
            try
            {
                IEnumerable<Rpr> paths = Rpr.Deserialize(match.Groups[RegexGroupName.pathlist.ToString()].Value);
                return new CommitFailureCauseByLock(string.IsNullOrEmpty(message) ? "unspecified cause" : message, paths);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
