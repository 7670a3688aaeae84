/*
 * Writes version-control properties on files just before they are committed, through the wrapped
 * SVN client. For each existing target it reads a depth-empty status and stamps the file's last
 * write time into a property when its content or properties changed. When asked, it also updates
 * generation properties, but only on files whose WorkMasterSupported property holds the auto or
 * manual value. A master commit marks such files Master and removes LatestMasterChangeSetId, while
 * a work commit on a Master file with the auto value switches it to Work and records its working
 * revision.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// CommitPropertySetter.
    /// </summary>
    internal class CommitPropertySetter
    {
        private readonly ISvnClientWrapper svnClient_;
        private readonly SvnClientWrapperArgs wrapperArgs_;
        private readonly ILogger logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommitPropertySetter"/> class.
        /// </summary>
        public CommitPropertySetter(ISvnClientWrapper svnClient, SvnClientWrapperArgs wrapperArgs)
        {
            svnClient_ = svnClient;
            wrapperArgs_ = wrapperArgs;
            logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>
        /// SetBeforeCommitting.
        /// </summary>
        /// <param name="targets">Target .</param>
        /// <param name="commitArgs">Commit arguments.</param>
        public void SetBeforeCommitting(IList<Urp> targets, CommitArgs commitArgs)
        {
            // Nothing is written when neither timestamp nor generation updates are requested, and
            // no status is queried at all.
            if (!commitArgs.ShouldUpdateModifiedTime && !commitArgs.ShouldUpdateGenerationInformation)
            {
                return;
            }

            if (commitArgs.IsGenerationStatusSettingIndividualMode)
            {
                // Except keeps only the targets in neither list and, as a set operation, also
                // drops duplicates; these get timestamp handling only. The remaining targets are
                // handled first, then MasterTargets as a master commit, then WorkTargets as a work
                // commit.
                var remainingTargets = targets.Except(commitArgs.MasterTargets.Concat(commitArgs.WorkTargets));

                SetBeforeCommitting(remainingTargets, commitArgs.ShouldUpdateModifiedTime);
                SetBeforeCommitting(commitArgs.MasterTargets, commitArgs.ShouldUpdateModifiedTime, commitArgs.ShouldUpdateGenerationInformation, true);
                SetBeforeCommitting(commitArgs.WorkTargets, commitArgs.ShouldUpdateModifiedTime, commitArgs.ShouldUpdateGenerationInformation, false);
            }
            else
            {
                // Outside individual mode every target shares the single IsMasterCommit flag.
                SetBeforeCommitting(targets, commitArgs.ShouldUpdateModifiedTime, commitArgs.ShouldUpdateGenerationInformation, commitArgs.IsMasterCommit);
            }
        }

        /// <summary>
        /// Timestamp-only path: generation updates are forced off, so the master flag passed on has
        /// no effect.
        /// </summary>
        private void SetBeforeCommitting(IEnumerable<Urp> targets, bool shouldUpdateModifiedTime)
        {
            if (!shouldUpdateModifiedTime)
            {
                return;
            }

            SetBeforeCommitting(targets, shouldUpdateModifiedTime, false, false);
        }

        private void SetBeforeCommitting(IEnumerable<Urp> targets, bool shouldUpdateModifiedTime, bool shouldUpdateGenerationInformation, bool isMasterCommit)
        {
            foreach (var target in targets)
            {
                this.SetBeforeCommitting(target, shouldUpdateModifiedTime, shouldUpdateGenerationInformation, isMasterCommit);
            }
        }

        private void SetBeforeCommitting(IUrp target, bool shouldUpdateModifiedTime, bool shouldUpdateGenerationInformation, bool isMasterCommit)
        {
            // Targets not present on disk, such as deleted files, are skipped without a status
            // query.
            if (!File.Exists(target.FullPath))
            {
                logger.Debug("not exists {0}", target.FullPath);
                return;
            }

            // Throws InvalidOperationException unless the status call yields exactly one entry;
            // the SvnException catch further down does not cover this.
            SvnStatusEventArgs result = this.GetStatusEventArgs(target);
            logger.Debug("SvnLocalContentsStatus={0} SvnLocalPropertyStatus={1} for {2}",result.LocalContentStatus, result.LocalPropertyStatus, target.FullPath);

            if (shouldUpdateModifiedTime)
            {
                // Only added or content-modified files, or files with modified properties, get the
                // timestamp property; an unchanged file keeps its old value.
                if (result.LocalContentStatus == SvnStatus.Added || result.LocalContentStatus == SvnStatus.Modified || result.LocalPropertyStatus == SvnStatus.Modified)
                {
                    this.SetKeepOriginaFileTimestampProperty(target);
                }
            }

            if (shouldUpdateGenerationInformation)
            {
                this.SetGenerationInformation(target, result.LocalContentStatus, isMasterCommit);
            }
        }

        private void SetGenerationInformation(IUrp target, SvnStatus svnStatus, bool isMasterCommit)
        {
            try
            {
                // Worked cases: a master commit sets Master whatever the local status is. A work
                // commit on a file whose GenerationStatus is Master, locally Added or Modified,
                // with the auto value, becomes Work with its working revision recorded. With the
                // manual value, or when the file is unchanged, nothing is written.
                if (this.IsWorkMasterSupported(target))
                {
                    if (isMasterCommit)
                    {
                        this.SetMasterProperty(target);
                    }
                    else if (this.IsGenerationStatusMaster(target))
                    {
                        if (svnStatus == SvnStatus.Added || svnStatus == SvnStatus.Modified)
                        {
                            if (this.WorkMasterSupportedValue(target) == FilePropertyHelper.WorkMasterIsSupportedWithAutoOption)
                            {
                                // GetChangeSetId runs a second status query and takes that entry's
                                // Revision.
                                this.SetWorkAndLatestMasterChangeSetIdProperty(target, this.GetChangeSetId(target));
                            }
                        }
                    }
                }
            }
            catch (SvnException e)
            {
                // A missing entry is only logged at debug level and otherwise ignored; any other
                // SVN error is logged and rethrown. Only the generation step is guarded this way,
                // not the timestamp write.
                if (e.SvnErrorCode == SvnErrorCode.SVN_ERR_ENTRY_NOT_FOUND)
                {
                    logger.Debug("Property handling", e);
                }
                else
                {
                    logger.Error("Property error", e);
                    throw;
                }
            }
        }

        private void SetWorkAndLatestMasterChangeSetIdProperty(IUrp target, long changeSetId)
        {
            svnClient_.SetProperty(target.FullPath, FilePropertyHelper.GenerationStatus, FilePropertyHelper.Work, new SvnSetPropertyArgs(), wrapperArgs_);
            svnClient_.SetProperty(target.FullPath, FilePropertyHelper.LatestMasterChangeSetId, changeSetId.ToString(CultureInfo.InvariantCulture), new SvnSetPropertyArgs(), wrapperArgs_);
        }

        private void SetKeepOriginaFileTimestampProperty(IUrp target)
        {
            svnClient_.SetProperty(target.FullPath, FilePropertyHelper.OriginaFileTimestampInUtc, FilePropertyHelper.GetOriginaFileTimestampInUtc(File.GetLastWriteTimeUtc(target.FullPath)), new SvnSetPropertyArgs(), wrapperArgs_);
        }

        private bool IsGenerationStatusMaster(IUrp target)
        {
            string generationStatus;
            svnClient_.GetProperty(target.FullPath, FilePropertyHelper.GenerationStatus, out generationStatus, wrapperArgs_);
            // Any other value, including whatever GetProperty yields for an absent property,
            // counts as not Master.
            return generationStatus == FilePropertyHelper.Master;
        }

        private string WorkMasterSupportedValue(IUrp target)
        {
            string workMasterSupported;
            svnClient_.GetProperty(target.FullPath, FilePropertyHelper.WorkMasterSupported, out workMasterSupported, wrapperArgs_);
            return workMasterSupported;

        }

        private bool IsWorkMasterSupported(IUrp target)
        {
            string workMasterSupported = this.WorkMasterSupportedValue(target);
            return workMasterSupported == FilePropertyHelper.WorkMasterIsSupportedWithAutoOption || workMasterSupported == FilePropertyHelper.WorkMasterIsSupportedWithManualOption;
        }

        private void SetMasterProperty(IUrp target)
        {
            svnClient_.SetProperty(target.FullPath, FilePropertyHelper.GenerationStatus, FilePropertyHelper.Master, new SvnSetPropertyArgs(), wrapperArgs_);
            svnClient_.DeleteProperty(target.FullPath, FilePropertyHelper.LatestMasterChangeSetId, new SvnSetPropertyArgs(), wrapperArgs_);
        }

        private SvnStatusEventArgs GetStatusEventArgs(IUrp urp)
        {
            SvnStatusArgs svnStatusArgs = new SvnStatusArgs();
            // Empty depth limits the query to the item itself, and RetrieveAllEntries makes an
            // unmodified item report too, so one entry is expected for a versioned file.
            svnStatusArgs.Depth = SvnDepth.Empty;
            svnStatusArgs.RetrieveAllEntries = true;

            IList<SvnStatusEventArgs> results = new List<SvnStatusEventArgs>();
            svnClient_.Status(urp.FullPath, svnStatusArgs, (object sender, SvnStatusEventArgs statusHandler) => results.Add(statusHandler), wrapperArgs_);

            if (results.Count != 1)
            {
                throw new InvalidOperationException();
            }

            return results[0];
        }

        /// <summary>
        /// Same single-entry status query as GetStatusEventArgs, keeping only the Revision.
        /// </summary>
        private long GetChangeSetId(IUrp urp)
        {
            SvnStatusArgs svnStatusArgs = new SvnStatusArgs();
            svnStatusArgs.Depth = SvnDepth.Empty;
            svnStatusArgs.RetrieveAllEntries = true;

            IList<long> results = new List<long>();
            svnClient_.Status(urp.FullPath, svnStatusArgs, (object sender, SvnStatusEventArgs statusHandler) => results.Add(statusHandler.Revision), wrapperArgs_);

            if (results.Count != 1)
            {
                throw new InvalidOperationException();
            }

            return results[0];
        }
    }
}
