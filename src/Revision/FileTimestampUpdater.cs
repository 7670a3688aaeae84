/*
 * Restores the last-write times of working-copy files from their OriginaFileTimestampInUtc
 * property after a Subversion update, revert or resolve. OnNotify and OnConflict match the
 * client's notify and conflict event signatures, and each keeps the first arguments seen per path.
 * Invoke then walks the paths that OnNotify selected and sets each file's timestamp from its
 * stored property. Invoke acts only on what the handlers have collected, so calling it before the
 * operation finishes misses later paths.
 */
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    class FileTimestampUpdater
    {
        private readonly ILogger logger;
        private readonly ISvnClientWrapper svnClient_;
        private readonly ConflictResolutionOption conflictResolutionOption_;
        private readonly SvnClientWrapperArgs wrapperArgs_;
        private readonly Dictionary<string, SvnNotifyEventArgs> path2NotifyArgs;
        private readonly Dictionary<string, SvnConflictEventArgs> path2ConflictArgs;

        /// <summary>
        /// Only svnClient is checked for null; wrapperArgs is passed unchanged to every GetProperty
        /// call. With the default WorkingCopy option, Resolved notifications also qualify.
        /// </summary>
        public FileTimestampUpdater(ISvnClientWrapper svnClient, SvnClientWrapperArgs wrapperArgs, ConflictResolutionOption conflictResolutionOption = ConflictResolutionOption.WorkingCopy)
        {
            if (svnClient == null) throw new ArgumentNullException("svnClient");
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.svnClient_ = svnClient;
            this.conflictResolutionOption_ = conflictResolutionOption;
            this.wrapperArgs_ = wrapperArgs;
            path2NotifyArgs = new Dictionary<string, SvnNotifyEventArgs>();
            path2ConflictArgs = new Dictionary<string, SvnConflictEventArgs>();
        }

        public void OnNotify(object sender, SvnNotifyEventArgs svnNotifyEventArgs)
        {
            logger.Debug (ToString (svnNotifyEventArgs));
            bool flag = false;
            SvnNotifyAction action = svnNotifyEventArgs.Action;
            // A path qualifies when a file is updated or added without a content conflict, when it
            // is reverted, or when it is resolved while the option is WorkingCopy. Directories and
            // conflicted files from updates are left alone.
            if (action != SvnNotifyAction.UpdateUpdate && action != SvnNotifyAction.UpdateAdd) {
                if (action != SvnNotifyAction.Resolved) {
                    if (action == SvnNotifyAction.Revert)
                        flag = true;
                } else if (conflictResolutionOption_ == ConflictResolutionOption.WorkingCopy)
                    flag = true;
            } else if (svnNotifyEventArgs.NodeKind == SvnNodeKind.File && svnNotifyEventArgs.ContentState != SvnNotifyState.Conflicted)
                flag = true;
            // Only the first qualifying notification per full path is kept; later ones for the
            // same path are ignored.
            if (!flag || path2NotifyArgs.ContainsKey (svnNotifyEventArgs.FullPath))
                return;
            path2NotifyArgs [svnNotifyEventArgs.FullPath] = svnNotifyEventArgs;
        }

        public void OnConflict(object sender, SvnConflictEventArgs e)
        {
            logger.Debug(e.Path);
            // Keeps the first conflict reported for each path.
            if(path2ConflictArgs.ContainsKey(e.Path))
                return;
            path2ConflictArgs[e.Path] = e;
        }

        public void Invoke()
        {
            logger.Debug("{0} files", path2NotifyArgs.Count);
            foreach (var pair in path2NotifyArgs)
            {
                logger.Debug ("{0} Action={1} ContentState={2} {3}", pair.Value.NodeKind, pair.Value.Action, pair.Value.ContentState, pair.Value.FullPath);
                // An exception from one file stops the loop and leaves the remaining files
                // untouched.
                SetTimestamp(pair.Value);
            }
        }

        private string ToString(SvnNotifyEventArgs args)
        {
            return string.Format(CultureInfo.CurrentCulture, "Type:{0}/Action:{1} Node:{2} Content:{3} Property:{4} {5}(rev:{6})", args.CommandType, args.Action, args.NodeKind, args.ContentState, args.PropertyState, args.FullPath, args.Revision);
        }

        private void SetTimestamp(SvnNotifyEventArgs args)
        {
            logger.Debug(ToString(args));
            // A path that no longer exists is skipped.
            if(!FileAccessor.Exists(args.FullPath))
                return;
            string s;
            try
            {
                svnClient_.GetProperty(args.FullPath, FilePropertyHelper.OriginaFileTimestampInUtc, out s, wrapperArgs_);
            }
            catch (SvnEntryNotFoundException ex)
            {
                // A file with no versioned entry cannot hold the property, so it keeps its current
                // time.
                logger.Debug("skip added file {0} Exception ec=0x{1:X8}", args.FullPath, ex.SubversionErrorCode);
                return;
            }
            // A file without a stored original timestamp keeps its current time.
            if (string.IsNullOrEmpty(s))
                return;
            DateTime dt;
            // A malformed property value throws ArgumentException here and ends the whole Invoke;
            // the returned bool is always true, so it is ignored.
            FilePropertyHelper.GetOriginaFileTimestampInUtc(s, out dt);
            FileAccessor.SetLastWriteTimeUtc(args.FullPath, dt);
            logger.Debug("Set timestamp {0} : {1}", dt.ToLocalTime().ToString(), args.FullPath);
        }
    }
}
