namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a internal copy of the class module infomation.
    /// </summary>
    [DataContract]
    public class ClassModuleInfoCache : IClassModuleInfoCache
    {
        /// <summary>
        /// The attachment file name array.
        /// </summary>
        [DataMember(Name = "attachmentFileNames")]
        private IList<string> attachmentFileNames;

        /// <summary>
        /// The narrative file name array.
        /// </summary>
        [DataMember(Name = "narrativeFileNames")]
        private IList<string> narrativeFileNames;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassModuleInfoCache"/> class.
        /// </summary>
        /// <param name="classModule">The class module.</param>
        /// <param name="classModuleName">Name of the class module.</param>
        /// <param name="changeSetId">The change set id.</param>
        /// <param name="controlLogicInfo">The control logic info.</param>
        public ClassModuleInfoCache(ClassModuleMeta classModule, ClassModuleName classModuleName, ChangeSetId changeSetId, ControlLogicInfo controlLogicInfo)
            : this(classModule, changeSetId)
        {
            // These checks run after the chained constructor, so an error about classModule or
            // changeSetId comes first.
            ArgumentChecker.CheckNull(classModuleName, "classModuleName");
            ArgumentChecker.CheckNull(controlLogicInfo, "controlLogicInfo");
            this.ModuleName = classModuleName;
            this.ControlLogic = controlLogicInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassModuleInfoCache"/> class.
        /// </summary>
        /// <param name="classModule">The class module.</param>
        /// <param name="changeSetId">The change set id.</param>
        public ClassModuleInfoCache(ClassModuleMeta classModule, ChangeSetId changeSetId)
        {
            // The two-argument form leaves ModuleName and ControlLogic null, so readers must allow
            // for that.
            if (classModule == null)
            {
                throw new ArgumentNullException("classModule");
            }

            if (changeSetId == null)
            {
                throw new ArgumentNullException("changeSetId");
            }

            this.Meta = classModule;
            // The lists start empty and are exposed through the getters only; callers fill them in
            // place through the returned IList.
            this.attachmentFileNames = new List<string>();
            this.narrativeFileNames = new List<string>();
            this.ChangeSetId = changeSetId;
        }

        /// <summary>
        /// Gets the class module.
        /// </summary>
        /// <value>
        /// The class module.
        /// </value>
        [DataMember]
        public ClassModuleMeta Meta { get; private set; }

        /// <summary>
        /// Gets or sets the name of the class module.
        /// </summary>
        /// <value>
        /// The name of the class module.
        /// </value>
        [DataMember]
        public ClassModuleName ModuleName { get; private set; }

        /// <summary>
        /// Gets or sets the change set id.
        /// </summary>
        /// <value>
        /// The change set id.
        /// </value>
        [DataMember]
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// Gets or sets the control logic information.
        /// </summary>
        /// <value>
        /// The control logic information.
        /// </value>
        [DataMember]
        public ControlLogicInfo ControlLogic { get; private set; }

        /// <summary>
        /// Gets the attachment file names.
        /// </summary>
        /// <value>
        /// The attachment file names.
        /// </value>
        public IList<string> AttachmentFileNames
        {
            // The private list is returned itself, not a copy, so changes made by a caller show in
            // this cache and in later serialization.
            get { return this.attachmentFileNames; }
        }

        /// <summary>
        /// Gets the narrative file names.
        /// </summary>
        /// <value>
        /// The narrative file names.
        /// </value>
        public IList<string> NarrativeFileNames
        {
            get { return this.narrativeFileNames; }
        }
    }
}
