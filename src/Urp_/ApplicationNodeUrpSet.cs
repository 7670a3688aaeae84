/*
 * Builds the Urps of one application node. These are its folder, placed under the nodes folder in
 * a subfolder named by the first two characters of the node id, and the AppFolderMeta.xml file
 * inside it.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;

    public class ApplicationNodeUrpSet : IApplicationNodeUrpSet
    {

        #region - IApplicationNodeUrpSet Members -

        public Urp Root { get; private set; }
        public Urp ApplicationFolderMeta { get; private set; }

        /// <summary>
        /// Returns only the metadata file; Root is a folder and is left out.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var retUrp = new List<Urp>();
            retUrp.Add(this.ApplicationFolderMeta);
            return retUrp;
        }

        #endregion

        private static readonly string APPLICATION_FOLDER_META_FILE_NAME = @"AppFolderMeta.xml";
        private IUrpHelper urpHelper;
        private string applicationNodePath;
        public ApplicationNodeUrpSet(NodeId applicationNodeId, IUrpHelper urpHelper)
        {
            // Null check.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // Both arguments are checked before the path is built, so a null id throws
            // ArgumentNullException rather than failing in ToString.
            if (applicationNodeId == null)
            {
                throw new ArgumentNullException("applicationNodeId");
            }

            this.urpHelper = urpHelper;

            // For example, node id "XY9" gives NODES_FOLDER_PATH/XY/XY9. An id whose string form
            // is under two characters makes Substring throw ArgumentOutOfRangeException.
            applicationNodePath =  FolderStructureDefinition.NODES_FOLDER_PATH.Combine(
                    applicationNodeId.ToString().Substring(0, 2),
                    applicationNodeId.ToString()
                    );

            Root = urpHelper.CreateUrp(applicationNodePath);
            ApplicationFolderMeta = urpHelper.CreateUrp(this.applicationNodePath.Combine(ApplicationNodeUrpSet.APPLICATION_FOLDER_META_FILE_NAME));
        }
    }
}
