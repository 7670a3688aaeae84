/*
 * Collects the Urps of one group class module: metadata, allocation, narrative and attachment XML
 * files plus two subfolders, all built in the constructor from PathCreator paths. Two dictionaries
 * of narrative and attachment files are filled later by AddNarrative and AddAttachment.
 * GetAllFileUrps joins the four fixed files with every file added so far, so files added after a
 * call appear only in later calls.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    internal class GroupClassModuleUrpSet : IGroupClassModuleUrpSet
    {
        private IUrpHelper urpHelper_;
        /// <summary>
        /// Appended after a dot to narrative names, which are passed without an extension.
        /// </summary>
        private const string NARRATIVE_EXTENTION = "docx";

        #region IGroupClassModuleUrpSet

        public Urp Root { get; private set; }

        public Urp GroupModuleMeta { get; private set; }
        public Urp Allocation { get; private set; }
        public Urp Narrative { get; private set; }
        public Urp Attachment { get; private set; }

        /// <summary>
        /// Keyed by the name passed to AddNarrative, without extension; it stays empty until
        /// AddNarrative is called.
        /// </summary>
        public IDictionary<string, Urp> Narratives { get; private set; }

        /// <summary>
        /// Keyed by the full file name passed to AddAttachment.
        /// </summary>
        public IDictionary<string, Urp> Attachments { get; private set; }

        public Urp NarrativeFolder { get; private set; }
        public Urp AttachmentFolder { get; private set; }

        /// <summary>
        /// The order is the four fixed files, then the narratives, then the attachments, each group
        /// in its dictionary's enumeration order.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            IList<Urp> urps = new List<Urp>();
            urps.Add(GroupModuleMeta);
            urps.Add(Allocation);
            urps.Add(Narrative);
            urps.Add(Attachment);

            foreach (var narrativeUrp in Narratives.Values)
            {
                urps.Add(narrativeUrp);
            }

            foreach (var attachmentUrp in Attachments.Values)
            {
                urps.Add(attachmentUrp);
            }

            return urps;
        }
        public void AddNarrative(string filenameWithoutExtention)
        {
            ArgumentChecker.CheckNull(filenameWithoutExtention, nameof(filenameWithoutExtention));
            // Combines Root's relative path, Narrative and name.docx. Dictionary.Add throws if the
            // same name is added twice, such as a second AddNarrative("Spec").
            Narratives.Add(filenameWithoutExtention, urpHelper_.CreateUrp(PathExtension.Combine(Root.RelativePath, "Narrative", filenameWithoutExtention + "."+ NARRATIVE_EXTENTION)));
        }
        public void AddAttachment(string filenameWithExtention)
        {
            ArgumentChecker.CheckNull(filenameWithExtention, nameof(filenameWithExtention));
            // The name is used as given, so the file keeps its own extension under the Attachment
            // folder. A repeated name throws, as it does for narratives.
            Attachments.Add(filenameWithExtention, urpHelper_.CreateUrp(PathExtension.Combine(Root.RelativePath, "Attachment", filenameWithExtention)));
        }

        #endregion
        #region Constructor
        public GroupClassModuleUrpSet(GroupClassModuleId groupClassModuleId, IUrpHelper urpHelper)
        {
            ArgumentChecker.CheckNull(groupClassModuleId, nameof(groupClassModuleId));
            ArgumentChecker.CheckNull(urpHelper, nameof(urpHelper));
            urpHelper_ = urpHelper;
            Root = urpHelper.CreateUrp(PathCreator.DesingClass.Folder.CreateClassGroupModulesIdFolderPath(groupClassModuleId).RelativePath);

            GroupModuleMeta = urpHelper.CreateUrp(PathCreator.DesingClass.File.CreateFilePathUnderClassGroupModuleIdFolder(groupClassModuleId, "GroupClassModuleMeta.xml").RelativePath);
            Allocation = urpHelper.CreateUrp(PathCreator.DesingClass.File.CreateFilePathUnderClassGroupModuleAllocationFolder(groupClassModuleId, "Allocation.xml").RelativePath);
            Narrative = urpHelper.CreateUrp(PathCreator.DesingClass.File.CreateFilePathUnderClassGroupModuleNarrativeFolder(groupClassModuleId, "Narrative.xml").RelativePath);
            Attachment = urpHelper.CreateUrp(PathCreator.DesingClass.File.CreateFilePathUnderClassGroupModuleAttachmentFolder(groupClassModuleId, "Attachment.xml").RelativePath);
            // Both dictionaries start empty, so GetAllFileUrps right after construction returns
            // the four fixed files only.
            Narratives = new Dictionary<string, Urp>();
            Attachments = new Dictionary<string, Urp>();
            NarrativeFolder = urpHelper.CreateUrp(PathCreator.DesingClass.Folder.CreateFolderPathUnderClassGroupModuleIdFolder(groupClassModuleId, "Narrative").RelativePath);
            AttachmentFolder = urpHelper.CreateUrp(PathCreator.DesingClass.Folder.CreateFolderPathUnderClassGroupModuleIdFolder(groupClassModuleId, "Attachment").RelativePath);
        }
        #endregion
    }
}
