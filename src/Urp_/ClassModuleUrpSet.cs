/*
 * Derives the Urps of one class module: its folder under the class modules folder, the fixed
 * metadata, control-logic, narrative and attachment files, and the Narrative and Attachment
 * subfolders. It follows the same layout as the application module set but has no
 * AppModuleMeta.xml file. Narrative documents and attachments are added after construction and
 * kept in two dictionaries keyed by name. GetAllFileUrps combines them with the fixed files.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;

    public class ClassModuleUrpSet : IClassModuleUrpSet
    {
        #region -  Interface Field  - 
        
        public Urp Root { get; private set; }
        public Urp ClassModuleMeta { get; private set; }
        public Urp LogicTyp { get; private set; }
        public Urp AlarmHistory { get; private set; }
        public Urp AlarmAttribute { get; private set; }
        public Urp ModuleRule { get; private set; }
        public Urp ControlLogicDB { get; private set; }
        public Urp TuningParameter { get; private set; }
        public Urp Narrative { get; private set; }
        public Urp Attachment { get; private set; }

        public IDictionary<string, Urp> Narratives { get; private set; }

        public IDictionary<string, Urp> Attachments { get; private set; }

        public Urp NarrativeFolder { get; private set; }

        public Urp AttachmentFolder { get; private set; }

        #endregion -  Interface Field  - 

        #region -  Interface Method  - 
        
        /// <summary>
        /// Returns the nine fixed files in declaration order, followed by every added narrative and
        /// then every attachment. Root and the two folder Urps are excluded, and each call returns
        /// a new list.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var retUrps = new List<Urp>();
            retUrps.Add(this.ClassModuleMeta);
            retUrps.Add(this.LogicTyp);
            retUrps.Add(this.AlarmHistory);
            retUrps.Add(this.AlarmAttribute);
            retUrps.Add(this.ModuleRule);
            retUrps.Add(this.ControlLogicDB);
            retUrps.Add(this.TuningParameter);
            retUrps.Add(this.Narrative);
            retUrps.Add(this.Attachment);

            foreach (var narratedocUrp in this.Narratives.Values)
            {
                retUrps.Add(narratedocUrp);
            }
            foreach (var attachmentUrp in this.Attachments.Values)
            {
                retUrps.Add(attachmentUrp);
            }

            return retUrps;
        }
        
        /// <summary>
        /// The given name gets ".docx" appended and is placed in the Narrative subfolder; for
        /// example, "Intro" becomes &lt;class module folder&gt;/Narrative/Intro.docx under key
        /// "Intro". A name already present makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public void AddNarrative(string filenameWithoutExtention)
        {
            if (filenameWithoutExtention == null)
            {
                throw new ArgumentNullException("filenameWithoutExtention");
            }

            this.Narratives.Add(filenameWithoutExtention, this.urpHelper.CreateUrp(this.classModulePath.Combine(
                    @"Narrative",
                    filenameWithoutExtention + @".docx"
                    )));
        }

        /// <summary>
        /// The name is kept as given, extension included, as both key and file name in the
        /// Attachment subfolder. Adding the same name again throws ArgumentException.
        /// </summary>
        public void AddAttachment(string filenameWithExtention)
        {
            if (filenameWithExtention == null)
            {
                throw new ArgumentNullException("filenameWithoutExtention");
            }

            this.Attachments.Add(filenameWithExtention, this.urpHelper.CreateUrp(this.classModulePath.Combine(
                    @"Attachment",
                    filenameWithExtention
                    )));
        }

        #endregion -  Interface Method  - 

        #region -  Class Method  - 
        
        public ClassModuleUrpSet(ClassModuleId classModuleId, IUrpHelper urpHelper)
        {
            // The id is checked before the helper, so when both are null the exception names
            // classModuleId.
            if (classModuleId == null)
            {
                throw new ArgumentNullException("classModuleId");
            }
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }
            
            this.urpHelper = urpHelper;

            // The first two characters of the id string form an extra folder level; for example,
            // "CM042" yields CLASS_MODULES_FOLDER_PATH/CM/CM042. A shorter id string makes
            // Substring throw ArgumentOutOfRangeException.
            classModulePath = FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH.Combine(
                    classModuleId.ToString().Substring(0, 2),
                    classModuleId.ToString()
                    );

            Root = urpHelper.CreateUrp(classModulePath);
            // Each file Urp is built from classModulePath, so the path must be set before any of
            // them.
            ClassModuleMeta = urpHelper.CreateUrp(classModulePath.Combine(
                    "ClassModuleMeta.xml"
                    ));

            LogicTyp = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "Logic.typ"
                    ));

            AlarmHistory = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "AlarmHistory.txt"
                    ));

            AlarmAttribute = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "AlarmAttribute.xml"
                    ));

            ModuleRule = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "ModuleRule.xml"
                    ));

            ControlLogicDB = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "ControlLogic.db"
                    ));

            TuningParameter = urpHelper.CreateUrp(classModulePath.Combine(
                    "ControlLogic", "TuningParameter.xml"
                    ));

            Narrative = urpHelper.CreateUrp(classModulePath.Combine(
                    "Narrative", "Narrative.xml"
                    ));
            Attachment = urpHelper.CreateUrp(classModulePath.Combine(
                    "Attachment", "Attachment.xml"
                    ));

            // Both dictionaries start empty, so GetAllFileUrps lists only the fixed files until
            // names are added.
            Narratives = new Dictionary<string, Urp>();

            Attachments = new Dictionary<string, Urp>();

            // Folder Urps for the subfolders that hold the added documents, kept apart from the
            // file Urps.
            NarrativeFolder = urpHelper.CreateUrp(classModulePath.Combine(
                    @"Narrative"
                    ));

            AttachmentFolder = urpHelper.CreateUrp(classModulePath.Combine(
                    @"Attachment"
                    ));
        }
        
        #endregion -  Class Method  - 
        #region - private field -
        private IUrpHelper urpHelper;
        /// <summary>
        /// This class module's folder, set once in the constructor and reused by AddNarrative and
        /// AddAttachment.
        /// </summary>
        private string classModulePath;

        #endregion -  private field  - 
    }
}
