/*
 * Creates Urps for the application, nodes, modules and group-modules root folders at construction,
 * then works as a factory for Urp sets that each cover one item. The IUrpHelper given to the
 * constructor is kept and passed to every set it creates, so every Urp comes from the same helper.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    public class ApplicationModuleUrpHelper : IApplicationModuleUrpHelper
    {
        #region - IApplicationModuleUrpHelper Members -

        public Urp Application { get; private set; }
        public Urp Nodes { get; private set; }
        public Urp Modules { get; private set; }
        public Urp GroupModules { get; private set; }

        public IApplicationModuleUrpSet CreateApplicationModuleUrpSet(ApplicationModuleId applicationModuleId)
        {
            return new ApplicationModuleUrpSet(applicationModuleId, this.urpHelper);
        }

        public IApplicationNodeUrpSet CreateApplicationNodeUrpSet(NodeId nodeId)
        {
            return new ApplicationNodeUrpSet(nodeId, this.urpHelper);
        }

        public IGroupApplicationModuleUrpSet CreateGroupApplicationModuleUrpSet(GroupApplicationModuleId groupModuleId)
        {
            // A null group id fails here with the checker's exception before any group set is
            // built. The module and node factories above leave the null check to their set
            // constructors, which throw ArgumentNullException.
            ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");

            return new GroupApplicationModuleUrpSet(groupModuleId, this.urpHelper);
        }

        #endregion -  IApplicationModuleUrpHelper Members - 

        private IUrpHelper urpHelper;
        public ApplicationModuleUrpHelper(IUrpHelper urpHelper)
        {
            // Null check.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            Application = urpHelper.CreateUrp(FolderStructureDefinition.APPLICATION_FOLDER_PATH);
            Nodes = urpHelper.CreateUrp(FolderStructureDefinition.NODES_FOLDER_PATH);
            Modules = urpHelper.CreateUrp(FolderStructureDefinition.MODULES_FOLDER_PATH);
            GroupModules = urpHelper.CreateUrp(FolderStructureDefinition.APP_GROUP_MODULES_FOLDER_PATH);
        }
    }
}
