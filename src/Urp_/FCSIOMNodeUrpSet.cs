/*
 * Locates one IOM node folder inside a station's source folder of a system project. When the
 * caller says the node has a property file, it also creates a Urp for NodeProperty.txt there.
 * HasProperty records that choice and decides whether GetAllFileUrps returns that file or an empty
 * list.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;


    /// <summary>
    /// FCS IOM Node URP Set
    /// </summary>
    public class FCSIOMNodeUrpSet : IFCSIOMNodeUrpSet
    {
        private const string FCS_IOM_NODE_PROPERTY_FILE_NAME = "NodeProperty.txt";

        #region -   IFCSIOMNodeFolderUrpSet Members - 
        public Urp Root { get; private set; }

        public bool HasProperty { get; private set; }

        public Urp Property { get; private set; }

        /// <summary>
        /// Root is never included, so a node without a property file yields an empty list.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var filePaths = new List<Urp>();

            if(this.HasProperty)
            {
                filePaths.Add(this.Property);
            }

            return filePaths;
        }
        #endregion -   IFCSIOMNodeFolderUrpSet Members - 

        private string IOMNodePath;

        public FCSIOMNodeUrpSet(SystemProjectId systemProjectId, StationName stnName, string iomName, string iomNodeName, bool hasNodePropertyFile, IUrpHelper urpHelper)
        {

            // Null check.
            if (systemProjectId == null)
            {
                throw new ArgumentNullException("systemProjectId");
            }

            if (stnName == null)
            {
                throw new ArgumentNullException("stnName");
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // The path is SYSTEM_FOLDER_PATH/SYSTEM_VP_FOLDER_NAME/<project
            // id>/SYSTEM_VP_SOURCE_FOLDER_NAME/<station name>/<iomName>/<iomNodeName>.
            IOMNodePath = FolderStructureDefinition.SYSTEM_FOLDER_PATH.Combine(
                    FolderStructureDefinition.SYSTEM_VP_FOLDER_NAME,
                    systemProjectId.ToString(),
                    FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                    stnName.Name.ToString(),
                    iomName,
                    iomNodeName
                    );

            Root = urpHelper.CreateUrp(IOMNodePath);

            // Property stays null unless hasNodePropertyFile is true, so callers should test
            // HasProperty before using it.
            this.Property = null;
            
            if (hasNodePropertyFile)
            {
                this.Property = urpHelper.CreateUrp(this.IOMNodePath.Combine(FCS_IOM_NODE_PROPERTY_FILE_NAME));
            }

            // HasProperty always equals the flag, so it is true exactly when Property was created.
            this.HasProperty = hasNodePropertyFile;
        }

    }
}
