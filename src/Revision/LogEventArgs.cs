/*
 * Holds one log entry: change-set id, author, commit time, changed items keyed by relative path,
 * and revision properties as strings. One constructor converts a SharpSvn SvnLogEventArgs, and the
 * other takes these values directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpSvn;
using SharpSvn.Implementation;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Converter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    public class LogEventArgs
    {
        private readonly ChangeSetId changeSetId;

        public ChangeSetId ChangeSetId
        {
            get { return this.changeSetId; }
        }

        private readonly string author;

        public string Author
        {
            get { return this.author; }
        }

        private readonly DateTime commitedTime;

        public DateTime CommitedTime
        {
            get { return this.commitedTime; }
        }

        /// <summary>
        /// Every constructor ends in the five-argument one, which replaces this initial dictionary
        /// with the one passed in. The same happens to revisionProperties.
        /// </summary>
        private readonly IDictionary<string, IChangeItem> relativePath2ChangeItem = new Dictionary<string, IChangeItem>();
        public IDictionary<string, IChangeItem> RelaviePath2ChangeItem
        {
            get { return this.relativePath2ChangeItem; }
        }

        private readonly IDictionary<string, string> revisionProperties = new Dictionary<string, string>();

        public IDictionary<string, string> RevisionProperties
        {
            get { return this.revisionProperties; }
        }

        /// <summary>
        /// Null changed paths or null revision properties become empty dictionaries, so the
        /// properties are non-null on this path.
        /// </summary>
        public LogEventArgs(SvnLogEventArgs svnLogEventArgs)
            : this(new ChangeSetId(svnLogEventArgs.Revision), svnLogEventArgs.Author, svnLogEventArgs.Time, Convert(svnLogEventArgs.ChangedPaths), Convert(svnLogEventArgs.RevisionProperties))
        {
        }

        public LogEventArgs(ChangeSetId changeSetId, string author, DateTime dateTime, IDictionary<string, IChangeItem> relaviePath2ChangeItem, IDictionary<string, string> revisionProperties)
        {
            this.changeSetId = changeSetId;
            this.author = author;
            this.commitedTime = dateTime;

            // The dictionaries are stored as passed, not copied, so later changes by the caller
            // are visible through the properties.
            relativePath2ChangeItem = relaviePath2ChangeItem;
            this.revisionProperties = revisionProperties;
        }

        private static IDictionary<string, IChangeItem> Convert(SvnChangeItemCollection changedPaths)
        {
            var results = new Dictionary<string, IChangeItem>();

            if (changedPaths == null)
            {
                return results;
            }

            // Keys are each item's relative path. ToDictionary throws an ArgumentException if two
            // items give the same relative path.
            results = changedPaths.ToDictionary(x => x.GetRelativePath(), x => (IChangeItem)new ChangeItem(x));

            return results;
        }

        private static IDictionary<string, string> Convert(SvnPropertyCollection revisionProperties)
        {
            Dictionary<string, string> results = new Dictionary<string, string>();

            if (revisionProperties == null)
            {
                return results;
            }

            foreach (SvnPropertyValue value in revisionProperties)
            {
                // Each value is stored as its string form. When a key repeats, the later value
                // overwrites the earlier one.
                results[value.Key] = value.StringValue;
            }

            return results;
        }
    }
}
