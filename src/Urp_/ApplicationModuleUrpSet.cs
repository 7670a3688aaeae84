/*
 * Computes one application module's folder from its id. From that folder it derives a Urp for each
 * fixed metadata, control-logic, narrative and attachment file, plus one for each of the two
 * subfolders. Narrative documents and attachments are not known at construction, so both
 * dictionaries start empty and grow through AddNarrative and AddAttachment, which place files
 * under the same module folder. GetAllFileUrps then merges the fixed files with the added ones, so
 * callers get every file of the module in one list.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    #region - Imports -

    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// <b>Description</b><br/>
    /// Define urp class of application module file path.
    /// </summary>
    public class ApplicationModuleUrpSet : IApplicationModuleUrpSet
    {
        #region - IApplicationModuleUrpSet Members -

        public Urp Root { get; private set; }
        public Urp ClassModuleMeta { get; private set; }
        public Urp ApplicationModuleMeta { get; private set; }
        public Urp LogicTyp { get; private set; }
        public Urp AlarmHistory { get; private set; }
        public Urp AlarmAttribute { get; private set; }
        public Urp ModuleRule { get; private set; }
        public Urp ControlLogicDB { get; private set; }
        public Urp TuningParameter { get; private set; }
        public Urp Narrative { get; private set; }
        public Urp Attachment { get; private set; }

        /// <summary>
        /// Lists files only: Root, NarrativeFolder and AttachmentFolder are left out. The ten fixed
        /// files come first, in declaration order, followed by narrative documents and then
        /// attachments, each in the dictionary's enumeration order. Each call returns a new list.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var retUrp = new List<Urp>();

            retUrp.Add(this.ClassModuleMeta);
            retUrp.Add(this.ApplicationModuleMeta);
            retUrp.Add(this.LogicTyp);
            retUrp.Add(this.AlarmHistory);
            retUrp.Add(this.AlarmAttribute);
            retUrp.Add(this.ModuleRule);
            retUrp.Add(this.ControlLogicDB);
            retUrp.Add(this.TuningParameter);
            retUrp.Add(this.Narrative);
            retUrp.Add(this.Attachment);

            foreach (var narratedocUrp in this.Narratives.Values)
            {
                retUrp.Add(narratedocUrp);
            }

            foreach (var attachmentUrp in this.Attachments.Values)
            {
                retUrp.Add(attachmentUrp);
            }

            return retUrp;
        }

        public IDictionary<string, Urp> Narratives { get; private set; }
        public IDictionary<string, Urp> Attachments { get; private set; }

        /// <summary>
        /// The key is the bare name, and the Urp points to Narrative/&lt;name&gt;.docx. For "Spec"
        /// under module folder P, the file is P/Narrative/Spec.docx. Adding the same name twice
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void AddNarrative(string filenameWithoutExtention)
        {
            if (filenameWithoutExtention == null)
            {
                throw new ArgumentNullException("filenameWithoutExtention");
            }

            this.Narratives.Add(filenameWithoutExtention, this.urpHelper.CreateUrp(this.applicationModulePath.Combine(
                    @"Narrative",
                    filenameWithoutExtention + @".docx"
                    )));
        }

        /// <summary>
        /// The name is used unchanged as both key and file name, so it must already carry its
        /// extension; for example, "wiring.pdf" maps to P/Attachment/wiring.pdf. A repeated name
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void AddAttachment(string filenameWithExtention)
        {
            if (filenameWithExtention == null)
            {
                throw new ArgumentNullException("filenameWithoutExtention");
            }

            this.Attachments.Add(filenameWithExtention, this.urpHelper.CreateUrp(this.applicationModulePath.Combine(
                    @"Attachment",
                    filenameWithExtention
                    )));
        }


        #endregion

        #region - private field -
        private IUrpHelper urpHelper;
        /// <summary>
        /// The module folder is computed once in the constructor, and every file Urp and both Add
        /// methods build on it.
        /// </summary>
        private string applicationModulePath;
        #endregion -  private field -

        public ApplicationModuleUrpSet(ApplicationModuleId applicationModuleId, IUrpHelper urpHelper)
        {
            // Null check.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            if (applicationModuleId == null)
            {
                throw new ArgumentNullException("applicationModuleId");
            }

            this.urpHelper = urpHelper;

            // The first two characters of the id's string form make an intermediate folder; for
            // example, id "AB123" gives MODULES_FOLDER_PATH/AB/AB123. An id whose string is
            // shorter than two characters makes Substring throw ArgumentOutOfRangeException.
            applicationModulePath = FolderStructureDefinition.MODULES_FOLDER_PATH.Combine(
                    applicationModuleId.ToString().Substring(0, 2),
                    applicationModuleId.ToString()
                    );

            Root = urpHelper.CreateUrp(applicationModulePath);

            ClassModuleMeta = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ClassModuleMeta.xml"
                    ));

            ApplicationModuleMeta = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "AppModuleMeta.xml"
                    ));

            LogicTyp = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "Logic.typ"
                    ));

            AlarmHistory = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "AlarmHistory.txt"
                    ));

            AlarmAttribute = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "AlarmAttribute.xml"
                    ));

            ModuleRule = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "ModuleRule.xml"
                    ));

            ControlLogicDB = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "ControlLogic.db"
                    ));

            TuningParameter = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "ControlLogic", "TuningParameter.xml"
                    ));

            Narrative = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "Narrative", "Narrative.xml"
                    ));

            Attachment = urpHelper.CreateUrp(applicationModulePath.Combine(
                    "Attachment", "Attachment.xml"
                    ));

            // Created empty here, so AddNarrative and AddAttachment can be called on any
            // constructed set, and GetAllFileUrps returns no extra entries until they are.
            Narratives = new Dictionary<string, Urp>();

            Attachments = new Dictionary<string, Urp>();

            // Folder Urps for the two subfolders, separate from the Narrative.xml and
            // Attachment.xml file Urps and not returned by GetAllFileUrps.
            NarrativeFolder = urpHelper.CreateUrp(applicationModulePath.Combine(
                    @"Narrative"
                    ));

            AttachmentFolder = urpHelper.CreateUrp(applicationModulePath.Combine(
                    @"Attachment"
                    ));
        }

        public Urp NarrativeFolder { get; private set; }

        public Urp AttachmentFolder { get; private set; }
    }
}
