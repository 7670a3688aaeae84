/*
 * Creates Urps for the class root, class nodes, class modules and class group-modules folders when
 * constructed. It then hands out Urp sets for single class modules, shortcuts, class nodes and
 * group class modules. Every set receives the IUrpHelper stored by the constructor, so all paths
 * are resolved through one helper.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    public class ClassModuleUrpHelper : IClassModuleUrpHelper
    {
        #region - Interface Field -

        public Urp Class { get; private set; }
        public Urp Nodes { get; private set; }
        public Urp Modules { get; private set; }
        public Urp GroupModules { get; private set; }

        #endregion

        #region - Interface method -

        /// <summary>
        /// No null check here; ClassModuleUrpSet's constructor throws ArgumentNullException for a
        /// null id.
        /// </summary>
        public IClassModuleUrpSet CreateClassModuleUrpSet(ClassModuleId classModuleId)
        {
            return new ClassModuleUrpSet(classModuleId, this.urpHelper);
        }
        
        /// <summary>
        /// Returns the shortcut variant through the same IClassModuleUrpSet interface, so callers
        /// cannot tell the two apart by declared type.
        /// </summary>
        public IClassModuleUrpSet CreateClassModuleShortcutUrpSet(ClassModuleId classModuleId)
        {
            return new ClassModuleShortcutUrpSet(classModuleId, this.urpHelper);
        }

        public IClassNodeUrpSet CreateClassNodeUrpSet(ClassNodeId classNodeId)
        {
            // The id is checked before the node set is built, so a null id fails here rather than
            // inside the set.
            ArgumentChecker.CheckNull(classNodeId, "classNodeId");
            return new ClassNodeUrpSet(classNodeId, this.urpHelper);
        }

        public IGroupClassModuleUrpSet CreateGroupClassModuleUrpSet(GroupClassModuleId groupClassModuleId)
        {
            ArgumentChecker.CheckNull(groupClassModuleId, "groupClassModuleId");

            return new GroupClassModuleUrpSet(groupClassModuleId, this.urpHelper);
        }

        #endregion

        #region - Private field -

        private IUrpHelper urpHelper;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassModuleUrpHelper"/> class.
        /// </summary>
        /// <param name="urpHelper">The <see cref="IUrpHelper"/> object.</param>
        /// <exception cref="System.ArgumentNullException">urpHelper</exception>
        public ClassModuleUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            // The root folder Urps are set only here, and their private setters keep them
            // read-only to callers.
            Class = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_FOLDER_PATH);
            Nodes = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_NODES_FOLDER_PATH);
            Modules = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH);
            GroupModules = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_GROUP_MODULES_FOLDER_PATH);
        }
    }
}
