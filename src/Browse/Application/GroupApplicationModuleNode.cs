namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Represents a internal copy of the RelatedGroupApplicationModuleInfo.
    /// </summary>
    internal class GroupApplicationModuleNode : ApplicationFolderNode, IGroupApplicationModuleNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupApplicationModuleNode"/> class.
        /// </summary>
        /// <param name="nodeInfo">The node info.</param>
        /// <param name="groupModuleMeta">The group module meta.</param>
        /// <param name="relatedGroupModuleUrpSet">The urp set.</param>
        public GroupApplicationModuleNode(IApplicationFolderNode nodeInfo, GroupApplicationModuleMeta groupModuleMeta, IGroupApplicationModuleUrpSet relatedGroupModuleUrpSet) : base(nodeInfo)
        {
            // The base constructor runs first with nodeInfo, so any failure on nodeInfo is raised
            // before these checks.
            ArgumentChecker.CheckNull(groupModuleMeta, "groupModuleMeta");
            ArgumentChecker.CheckNull(relatedGroupModuleUrpSet, "relatedGroupModuleUrpSet");
            this.GroupModuleMeta = groupModuleMeta;
            this.RelatedGroupModuleUrpSet = relatedGroupModuleUrpSet;
        }

        /// <summary>
        /// Gets the group module meta.
        /// </summary>
        /// <value>
        /// The group module meta.
        /// </value>
        public GroupApplicationModuleMeta GroupModuleMeta { get; private set; }

        /// <summary>
        /// Gets the related group module URP set.
        /// </summary>
        /// <value>
        /// The related group module URP set.
        /// </value>
        public IGroupApplicationModuleUrpSet RelatedGroupModuleUrpSet { get; private set; }
    }
}
