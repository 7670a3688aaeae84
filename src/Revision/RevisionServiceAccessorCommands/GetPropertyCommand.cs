/*
 * Reads the versioned properties of local working copy targets. It checks the target list, without
 * an existence check, and the initialization state. It then holds an inter-process reader/writer
 * lock for the whole read and builds SvnClientWrapperArgs from it. It calls PropertyList for each
 * distinct target. Targets missing on disk or not under version control map to null instead of a
 * dictionary.
 */
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using System.Linq;
using SharpSvn;
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    internal class GetPropertyCommand
    {
        private readonly ILogger logger;
        private readonly ICheckHelper checkHelper;
        private readonly ISvnClientWrapperArgsCreator wrapperArgsCreator;
        private readonly IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator;
        private readonly ISvnClientWrapper svnClient;

        /// <summary>
        /// The helper and the wrapper-args creator are injectable; the defaults are built from the
        /// same parameters.
        /// </summary>
        public GetPropertyCommand(BasicParameters paramters, IInterProcessReaderWriterLockCreator interProcessReaderWriterLockCreator, ICheckHelper checkHelper = null, ISvnClientWrapperArgsCreator svnClientWrapperArgsCreator = null)
        {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.checkHelper = checkHelper ?? new CheckHelper(paramters);
            this.wrapperArgsCreator = svnClientWrapperArgsCreator ?? new SvnClientWrapperArgsCreator(paramters.PathHolder, paramters.WorkingCopyId);
            this.interProcessReaderWriterLockCreator = interProcessReaderWriterLockCreator;
            this.svnClient = paramters.SvnClient;
        }

        public IDictionary<Urp, IDictionary<string, string>> GetProperty(IList<Urp> targets)
        {
            this.Check(targets);
            this.Log(targets);

            // The lock lives until the using block ends, so every status and property call below
            // runs under it through the wrapper args.
            using (IInterProcessReaderWriterLock interProcessReaderWriterLock = this.interProcessReaderWriterLockCreator.Create())
            {
                SvnClientWrapperArgs svnClientWrapperArgs = this.wrapperArgsCreator.GetSvnClientWrapperArgs(interProcessReaderWriterLock, null);
                var result = new Dictionary<Urp, IDictionary<string, string>>();
                // Distinct drops duplicate targets, as Urp equality sees them, so Add does not hit
                // a repeated key.
                foreach (var target in targets.Distinct())
                {
                    var properties = this.AcquireProperties(target, svnClientWrapperArgs);
                    result.Add(target, properties);
                }

                return result;
            }
        }

        private void Check(IList<Urp> targets)
        {
            // False turns off the existence check, so missing targets pass here and yield null
            // later.
            this.checkHelper.CheckTargetsArgument(targets, false);
            this.checkHelper.ThrowExceptionIfNotInitialized();
        }

        /// <summary>
        /// CallerMemberName fills in the calling method's name; from GetProperty, the change set id
        /// and key stay empty in the output.
        /// </summary>
        private void Log(
            IList<Urp> targets,
            ChangeSetId changeSetId = null,
            string key = null,
            [CallerMemberName] string callersMemberName = null)
        {
            this.logger.Debug(
                @"{0}{1}" + Environment.NewLine + @"{2}",
                callersMemberName,
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    "CID='{0}' Key='{1}'",
                    changeSetId?.ToLong(),
                    key),
                targets.Select(x => x.FullPath).ToIndentedString(4));
        }

        private IDictionary<string, string> AcquireProperties(Urp target, SvnClientWrapperArgs wrapperArgs)
        {
            IDictionary<string, string> proplistCommandResult = new Dictionary<string, string>();
            // A target missing on disk returns null without any SVN call.
            if (!File.Exists(target.FullPath) && !Directory.Exists(target.FullPath))
            {
                return null;
            }

            try
            {
                // An unversioned target also returns null rather than an empty dictionary.
                if (!this.checkHelper.IsUnderVersionControl(target.FullPath, wrapperArgs))
                {
                    return null;
                }

                this.svnClient.PropertyList(
                    target.FullPath,
                    (sender, e) =>
                    {
                        foreach (SvnPropertyValue prop in e.Properties)
                        {
                            // Each property is stored by name with its string value.
                            proplistCommandResult.Add(prop.Key, prop.StringValue);
                        }
                    }, wrapperArgs);

                return proplistCommandResult;
            }
            catch (SvnException ex)
            {
                this.logger.Debug("AcquireProperties error", ex);
                // If the handler returns, the original exception is rethrown.
                ExceptionHandler.HandleSVNException(ex);
                throw;
            }
        }
    }
}
