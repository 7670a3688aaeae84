/*
 * Reads and writes per-item version properties one target at a time through
 * IRevisionServiceAccessor: generation status, latest master changeset id, author, file status and
 * work/master support. Each read sends a one-item list to GetProperty and passes the result to
 * CheckGetPropertyResult, which turns a null entry into a not-found or not-versioned exception. A
 * key missing from a valid entry then reads as null. Most writes go through the private
 * SetProperty, which rejects null keys and values, and the work and master status setters read the
 * current status before writing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// PropertyHandler.
    /// </summary>
    public class PropertyHandler
    {
        /// <summary>
        /// RevisionServiceAccessor.
        /// </summary>
        private IRevisionServiceAccessor revisionServiceAccessor;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyHandler" /> class.
        /// </summary>
        /// <param name="revisionServiceAccessor">revisionServiceAccessor.</param>
        public PropertyHandler(IRevisionServiceAccessor revisionServiceAccessor)
        {
            this.revisionServiceAccessor = revisionServiceAccessor;
        }

        /// <summary>
        /// SupportWorkMaster.
        /// </summary>
        /// <param name="target">target.</param>
        /// <param name="supportWorkMasterOption">supportWorkMasterOption.</param>
        public void SupportWorkMaster(Urp target, SupportWorkMasterOption supportWorkMasterOption = SupportWorkMasterOption.Auto)
        {
            // Any option other than Auto or Manual leaves the value null, so SetProperty throws
            // ArgumentNullException before anything is written.
            string optionValue = null;
            if (supportWorkMasterOption == SupportWorkMasterOption.Auto)
            {
                optionValue = FilePropertyHelper.WorkMasterIsSupportedWithAutoOption;
            }
            else if (supportWorkMasterOption == SupportWorkMasterOption.Manual)
            {
                optionValue = FilePropertyHelper.WorkMasterIsSupportedWithManualOption;
            }

            this.SetProperty(target, FilePropertyHelper.WorkMasterSupported, optionValue);
            // WorkMasterSupported is written before GenerationStatus, so a failure on the second
            // call leaves support recorded but the status unchanged. Each call resets the item to
            // Work.
            this.SetProperty(target, FilePropertyHelper.GenerationStatus, FilePropertyHelper.Work);
        }

        /// <summary>
        /// SetWorkGenerationStatus.
        /// </summary>
        /// <param name="target">target.</param>
        public void SetWorkGenerationStatus(Urp target)
        {
            // Only a Master item has its working-copy changeset recorded; an item already Work, or
            // with no status, keeps its LatestMasterChangeSetId and just gets Work. For example, a
            // Master file whose working copy is at changeset 42 ends with LatestMasterChangeSetId
            // 42 and GenerationStatus Work.
            if (this.GetPropertyValue(target, FilePropertyHelper.GenerationStatus) == FilePropertyHelper.Master)
            {
                var results = this.revisionServiceAccessor.GetRevisionStatusFromWorkingCopy(new List<Urp> { target }, Depth.TargetOnly);

                // Status is fetched for the target alone with TargetOnly depth, so any count other
                // than one is an error.
                if (results.Count != 1)
                {
                    throw new InvalidOperationException("result#Count must be 1, but result#Count == " + results.Count);
                }

                var targetResult = results[target];

                ChangeSetId wcLastChangeSetId = targetResult.LastChangeSetId;

                this.SetProperty(target, FilePropertyHelper.LatestMasterChangeSetId, wcLastChangeSetId.ToLong().ToString(CultureInfo.InvariantCulture));
            }

            this.SetProperty(target, FilePropertyHelper.GenerationStatus, FilePropertyHelper.Work);
        }

        /// <summary>
        /// SetMasterGenerationStatus.
        /// </summary>
        /// <param name="target">target.</param>
        public void SetMasterGenerationStatus(Urp target)
        {
            // Already Master: nothing is written, so LatestMasterChangeSetId is left as it is.
            if (this.GetPropertyValue(target, FilePropertyHelper.GenerationStatus) == FilePropertyHelper.Master)
            {
                return;
            }

            // An empty string is written because the private SetProperty rejects null;
            // GetLatestMasterChangeSetId reads it back as null.
            this.SetProperty(target, FilePropertyHelper.LatestMasterChangeSetId, string.Empty);
            this.SetProperty(target, FilePropertyHelper.GenerationStatus, FilePropertyHelper.Master);
        }

        /// <summary>
        /// GetGenerationStatus.
        /// </summary>
        /// <param name="target">target.</param>
        /// <returns>Generation status.</returns>
        public string GetGenerationStatus(Urp target)
        {
            IList<Urp> targets = new List<Urp>();
            targets.Add(target);

            // Results for a one-item request; CheckGetPropertyResult throws if the target's entry
            // is null.
            IDictionary<Urp, IDictionary<string, string>> results = this.revisionServiceAccessor.GetProperty(targets);

            this.CheckGetPropertyResult(results, target);

            IList<string> values = new List<string>();
            // Collects one value per returned item, using null where the key is absent, and then
            // requires exactly one, so a result holding extra items fails below.
            foreach (var item in results)
            {
                string value = null;

                if (item.Value.ContainsKey(FilePropertyHelper.GenerationStatus))
                {
                    value = item.Value[FilePropertyHelper.GenerationStatus];
                }

                values.Add(value);
            }

            if (values.Count != 1)
            {
                throw new InvalidOperationException("results.Count == " + values.Count);
            }

            return values[0];
        }

        /// <summary>
        /// GetLatestMasterChangeSetId.
        /// </summary>
        /// <param name="target">target.</param>
        /// <returns>LatestMasterChangeSetId.</returns>
        public ChangeSetId GetLatestMasterChangeSetId(Urp target)
        {
            IList<Urp> targets = new List<Urp>();
            targets.Add(target);

            IDictionary<Urp, IDictionary<string, string>> results = this.revisionServiceAccessor.GetProperty(targets);
            this.CheckGetPropertyResult(results, target);

            IList<string> values = new List<string>();
            foreach (var item in results)
            {
                string value = null;

                if (item.Value.ContainsKey(FilePropertyHelper.LatestMasterChangeSetId))
                {
                    value = item.Value[FilePropertyHelper.LatestMasterChangeSetId];
                }

                values.Add(value);
            }

            if (values.Count != 1)
            {
                throw new InvalidOperationException("results.Count == " + values.Count);
            }

            // No recorded id, or the empty value SetMasterGenerationStatus writes, gives null
            // instead of a ChangeSetId.
            if (string.IsNullOrEmpty(values[0]))
            {
                return null;
            }

            // The value is parsed as a decimal string in invariant culture, so a stored 42 gives
            // ChangeSetId 42; a non-numeric value makes long.Parse throw FormatException.
            return new ChangeSetId(long.Parse(values[0], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// SetKeepOriginaFileTimestamp.
        /// </summary>
        /// <param name="target">target.</param>
        [Obsolete("This Method will be deleted. Not use property 'KeepOriginaFileTimestamp' ", true)]
        public void SetKeepOriginaFileTimestamp(Urp target)
        {
            // Marked obsolete as an error, so any call to this member fails to compile.
            IList<Urp> targets = new List<Urp>() { target };
            revisionServiceAccessor.SetProperty(targets, FilePropertyHelper.KeepOriginaFileTimestamp, FilePropertyHelper.GetKeepOriginaFileTimestamp(true));
        }

        /// <summary>
        /// GetKeepOriginaFileTimestamp.
        /// </summary>
        /// <param name="target">target.</param>
        /// <returns>Property value.</returns>
        [Obsolete("This Method will be deleted. Not use property 'KeepOriginaFileTimestamp' ", true)]
        public bool GetKeepOriginaFileTimestamp(Urp target)
        {
            // With no result, no entry for the target or no key, an empty string is passed to the
            // helper to convert.
            var results = revisionServiceAccessor.GetProperty(new List<Urp>() { target });
            string propertyValue = "";
            if (results != null && results.ContainsKey(target) && results[target].ContainsKey(FilePropertyHelper.KeepOriginaFileTimestamp))
            {
                propertyValue = results[target][FilePropertyHelper.KeepOriginaFileTimestamp];
            }

            return FilePropertyHelper.GetKeepOriginaFileTimestamp(propertyValue);
        }

        /// <summary>
        /// GetAuthor.
        /// </summary>
        /// <param name="target">target.</param>
        /// <returns>Author.</returns>
        public string GetAuthor(Urp target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // Returns null when the item has no author property, and throws when the item is
            // missing or not versioned.
            return this.GetPropertyValue(target, FilePropertyHelper.Author);
        }

        /// <summary>
        /// SetAuthor.
        /// </summary>
        /// <param name="target">target.</param>
        /// <param name="author">author.</param>
        public void SetAuthor(Urp target, string author)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // Null is rejected, but an empty author is passed through unchecked.
            if (author == null)
            {
                throw new ArgumentNullException("author");
            }

            IList<Urp> targets = new List<Urp>() { target };
            revisionServiceAccessor.SetProperty(targets, FilePropertyHelper.Author, author);
        }

        /// <summary>
        /// GetFileStatus.
        /// </summary>
        /// <param name="target">target.</param>
        /// <returns>Status of FileStatus.</returns>
        public FileStatusType GetFileStatus(Urp target)
        {
            // An absent property passes null to the converter.
            return FilePropertyHelper.ConvertToFileStatusType(this.GetPropertyValue(target, FilePropertyHelper.FileStatus));
        }

        /// <summary>
        /// SetFileStatus.
        /// </summary>
        /// <param name="target">target.</param>
        /// <param name="fileStatus">Value of FileStatus.</param>
        public void SetFileStatus(Urp target, FileStatusType fileStatus)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            // Non cannot be stored; every other value is converted to its property string.
            if (fileStatus == FileStatusType.Non)
            {
                throw new ArgumentException("fileStatus ==  " + fileStatus + ". fileStatus must be Added or Deleted or Handled.");
            }

            this.SetProperty(target, FilePropertyHelper.FileStatus, FilePropertyHelper.ConvertToFileStatusPropertyValue(fileStatus));
        }

        private string GetPropertyValue(Urp target, string propertyKey)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (propertyKey == null)
            {
                throw new ArgumentNullException("propertyKey");
            }

            IList<Urp> urps = new List<Urp>() { target };
            var results = this.revisionServiceAccessor.GetProperty(urps);

            this.CheckGetPropertyResult(results, target);

            var targetResult = results[target];

            // A versioned item without this key gives null, unlike a missing or unversioned item,
            // which throws in CheckGetPropertyResult.
            if (!targetResult.ContainsKey(propertyKey))
            {
                return null;
            }

            return targetResult[propertyKey];
        }

        private void SetProperty(Urp target, string propertyKey, string propertyValue)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (propertyKey == null)
            {
                throw new ArgumentNullException("propertyKey");
            }

            if (propertyValue == null)
            {
                throw new ArgumentNullException("propertyValue");
            }

            IList<Urp> urps = new List<Urp>() { target };
            this.revisionServiceAccessor.SetProperty(urps, propertyKey, propertyValue);
        }

        private void CheckGetPropertyResult(IDictionary<Urp, IDictionary<string, string>> results, Urp target)
        {
            // A non-null entry means the item is versioned and readable; only a null entry leads
            // to an exception.
            if (results[target] != null)
            {
                return;
            }

            // A path that is neither an existing file nor an existing directory is reported as not
            // found. One that exists but has no entry is reported as not under version control.
            if (!File.Exists(target.FullPath) && !Directory.Exists(target.FullPath))
            {
                throw new NotFoundException(
                        ErrorCodeDetailServerServiceRevisionService.TargetFileDoesNotExist,
                        "target full path is " + target.FullPath + ". The file does not exist.");
            }

            throw new RevisionServiceException(
                        ErrorCodeDetailServerServiceRevisionService.TargetFileIsNotUnderVersionControl,
                        target.FullPath + " is not under version control.");
        }
    }
}
