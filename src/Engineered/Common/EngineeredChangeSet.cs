using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Represents a change set including information about engineered state changes which occurred by the source code registration.
    /// </summary>
    public class EngineeredChangeSet : IEngineeredChangeSet, IChangedFileSet
    {
        /// <summary>
        /// These four values build the relative path pattern Source, FCS plus four digits, MESSAGE,
        /// then the file name, joined by the platform directory separator.
        /// </summary>
        private static readonly string SourceFolder = "Source";
        private static readonly string FCSPattern = "FCS[0-9]{4}";
        /// <summary>
        /// A message file path must split into exactly nine non-empty segments; a deeper or
        /// shallower path with the same folder names is not treated as a message file.
        /// </summary>
        private static readonly int FCSMessageFileDepth = 9;
        private static readonly string FCSMessageFolderPattern = "MESSAGE";

        /// <summary>
        /// Gets the ID of this change set.
        /// </summary>
        public ChangeSetId Id { get; private set; }

        /// <summary>
        /// Gets the collection of I/O list file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of I/O list file change(s).</para>
        public IList<IFileChange> IO { get; private set; }

        /// <summary>
        /// Gets the collection of safety I/O list file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of safety I/O list file change(s).</para>
        public IList<IFileChange> SIO { get; private set; }

        /// <summary>
        /// Gets the collection of I/O module definition file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of I/O module definition file change(s).</para>
        public IList<IFileChange> IOM { get; private set; }

        /// <summary>
        /// Gets the collection of safety I/O module definition file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of safety I/O module definition file change(s).</para>
        public IList<IFileChange> SIOM { get; private set; }

        /// <summary>
        /// Gets the collection of communication data file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of communication data file change(s).</para>
        public IList<IFileChange> CommunicationData { get; private set; }

        /// <summary>
        /// Gets the collection of safety communication data file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of safety communication data file change(s).</para>
        public IList<IFileChange> SafetyCommunicationData { get; private set; }

        /// <summary>
        /// Gets the collection of tag parameter file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of tag parameter file change(s).</para>
        public IList<IFileChange> TagParameter { get; private set; }

        /// <summary>
        /// Gets the collection of alarm attribute file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of alarm attribute file change(s).</para>
        public IList<IFileChange> AlarmAttribute { get; private set; }

        /// <summary>
        /// Gets the collection of alarm profile file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of alarm profile file change(s).</para>
        public IList<IFileChange> AlarmProfile { get; private set; }

        /// <summary>
        /// Gets the collection of tuning parameter file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of tuning parameter file change(s).</para>
        public IList<IFileChange> TuningParameter { get; private set; }

        /// <summary>
        /// Gets the collection of module rule file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of module rule file change(s).</para>
        public IList<IFileChange> ModuleRule { get; private set; }

        /// <summary>
        /// Gets the collection of class module meta file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of class module meta file change(s).</para>
        public IList<IFileChange> ClassModuleMeta { get; private set; }

        /// <summary>
        /// Gets the collection of alarm profile validation file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of alarm profile validation file change(s).</para>
        public IList<IFileChange> AlarmProfileValidation { get; private set; }

        /// <summary>
        /// Gets the collection of FCS switch message file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of FCS switch message file change(s).</para>
        public IList<IFileChange> FCSSwitchMessage { get; private set; }

        /// <summary>
        /// Gets the collection of module rule file change(s) in this influential change set that affect to only IO Update status.
        /// </summary>
        /// <para name="value">The collection of module rule file change(s) that affect to only IO Update status.</para>
        public IList<IFileChange> ModuleRuleIOUpdateStates { get; private set; }

        /// <summary>
        /// Gets the collection of safety I/O parameter profile file change(s) in this influential change set.
        /// </summary>
        /// <para name="value">The collection of safety I/O parameter profile file change(s).</para>
        public IList<IFileChange> SafetyIOParameterProfile { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EngineeredChangeSet class.
        /// </summary>
        /// <param name="id">The change set ID.</param>
        public EngineeredChangeSet(ChangeSetId id)
        {
            // Id is the only constructor input; every list below starts empty so callers can add
            // to or read any category without a null check.
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            this.Id = id;
            this.IO = new List<IFileChange>();
            this.SIO = new List<IFileChange>();
            this.IOM = new List<IFileChange>();
            this.SIOM = new List<IFileChange>();
            this.CommunicationData = new List<IFileChange>();
            this.SafetyCommunicationData = new List<IFileChange>();
            this.TagParameter = new List<IFileChange>();
            this.AlarmAttribute = new List<IFileChange>();
            this.AlarmProfile = new List<IFileChange>();
            this.TuningParameter = new List<IFileChange>();
            this.ModuleRule = new List<IFileChange>();
            this.ClassModuleMeta = new List<IFileChange>();
            this.AlarmProfileValidation = new List<IFileChange>();
            this.FCSSwitchMessage = new List<IFileChange>();
            this.SafetyIOParameterProfile = new List<IFileChange>();
            this.ModuleRuleIOUpdateStates = new List<IFileChange>();
        }

        /// <summary>
        /// Registers a changed file to this influential change set.
        /// </summary>
        /// <param name="changedFile">The changed file to register.</param>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // Null is rejected before any category check so a missing entry never silently drops
            // out of the change set.
            if (changedFile == null)
            {
                throw new ArgumentNullException(nameof(changedFile));
            }

            //Directoryは破棄する
            if (changedFile.NodeKind != NodeKind.File)
            {
                // Anything that is not a file, such as a directory, is ignored and adds nothing to
                // any list.
                return;
            }

            // One file can land in more than one list, for example an alarm attribute also goes
            // into AlarmProfileValidation; unknown file types fall to default and are dropped.
            switch (changedFile.Path.FileType)
            {
                // SMT (SafetyManagementTool) 連携項目

                case FileType.ClassModuleMeta:
                    this.ClassModuleMeta.Add(changedFile);

                    break;

                case FileType.ControlLogic: // ソフトウエア部品のみの更新では、エラーとなるようにイベント出力対象とする
                    // Every control logic change goes to TagParameter, including deletes, so an
                    // update of software parts alone still raises an event.
                    this.TagParameter.Add(changedFile);
                    
                    // AP配下でのTAG改名の場合、ModuleRuleのIO Updateステータスを表示するため
                    if (changedFile.Path.ModuleType == ModuleTypeInternal.Application
                        && changedFile.Action != ChangeActionType.Delete)
                    {
                        // Only non-delete changes under an application module are added here, so a
                        // renamed tag under an application can show its module rule I/O update
                        // status; deletes and class modules are skipped.
                        this.ModuleRuleIOUpdateStates.Add(changedFile);
                    }

                    break;

                case FileType.AlarmAttribute:
                    // Alarm attribute files count only under application or class modules; any
                    // other module type breaks out and registers nothing.
                    if (changedFile.Path.ModuleType != ModuleTypeInternal.Application
                        && changedFile.Path.ModuleType != ModuleTypeInternal.Class)
                    {
                        break;
                    }

                    this.AlarmAttribute.Add(changedFile);
                    this.AlarmProfileValidation.Add(changedFile);

                    break;

                case FileType.AlarmProfile:
                    // The file type alone is not enough; the document type must also be alarm
                    // profile, otherwise the change is ignored.
                    if (changedFile.Path.DocumentType != DocumentType.AlarmProfile)
                    {
                        break;
                    }

                    this.AlarmProfile.Add(changedFile);
                    this.AlarmProfileValidation.Add(changedFile);

                    break;

                case FileType.TuningParameter:
                    this.TuningParameter.Add(changedFile);

                    break;

                case FileType.ModuleRule:
                    this.ModuleRule.Add(changedFile);

                    break;

                // ChronusENGモデル連携項目

                case FileType.IOList:
                case FileType.IODefinition:
                    // I/O list and I/O definition changes share one list, so later steps cannot
                    // tell them apart by list alone.
                    this.IO.Add(changedFile);

                    break;

                case FileType.SafetyIOList:
                case FileType.SafetyIODefinition:
                    this.SIO.Add(changedFile);

                    break;

                case FileType.IOMDefinition:
                case FileType.VPNodeProperty:

                    this.IOM.Add(changedFile);

                    break;

                case FileType.SafetyIOMDefinition:
                case FileType.RSNodeProperty:
                    this.SIOM.Add(changedFile);
                    break;

                case FileType.CommIOList:
                case FileType.CommDefinition:

                    this.CommunicationData.Add(changedFile);

                    break;

                case FileType.SafetyCommDataList:
                case FileType.SafetyCommIODefinition:

                    this.SafetyCommunicationData.Add(changedFile);

                    break;

                case FileType.SafetyIOParameterProfile:

                    this.SafetyIOParameterProfile.Add(changedFile);

                    break;

                case FileType.FCSMessage:
                    // Only the Annunciator.gz and OperatorGuide.gz message files at the exact
                    // sequence message path also feed alarm profile validation.
                    if (this.IsFCSMessageFile(changedFile, "Annunciator.gz")
                        || this.IsFCSMessageFile(changedFile, "OperatorGuide.gz"))
                    {
                        this.AlarmProfileValidation.Add(changedFile);
                    }

                    // Every FCS message change goes here whether or not it matched the two names
                    // above.
                    this.FCSSwitchMessage.Add(changedFile);

                    break;

                case FileType.FCSSwitch:
                    this.FCSSwitchMessage.Add(changedFile);

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// シーケンスファイルのメッセージファイルかを判定する
        /// </summary>
        /// <param name="changed">変更項目</param>
        /// <param name="messageFileName">メッセージファイル名</param>
        /// <returns>判定結果</returns>
        private bool IsFCSMessageFile(RepositoryEntryInfo changed, string messageFileName)
        {
            // シーケンスのメッセージファイルの深さを判定
            if (changed.Path.RelativePath.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Length != FCSMessageFileDepth)
            {
                return false;
            }

            // シーケンスのメッセージファイルのリレーティブパスを判定
            var serarchPattern = new List<string>()
            {
                SourceFolder,
                FCSPattern,
                FCSMessageFolderPattern,
                messageFileName,
            };

            // The pattern is not anchored and its dots are unescaped, so it matches anywhere in
            // the path; with the nine-segment check the match sits at a fixed depth, for example a
            // path ending in Source, FCS0101, MESSAGE, Annunciator.gz.
            return Regex.IsMatch(changed.Path.RelativePath, string.Join(Regex.Escape(Path.DirectorySeparatorChar.ToString()), serarchPattern.ToArray()));
        }
    }
}
