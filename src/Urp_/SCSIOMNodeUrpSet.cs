/*
 * Names the Urps of one IOM node folder under a station of an RS system project, plus its
 * NodeProperty.txt when the caller says that file exists. This class does not check whether the
 * file exists; the flag passed in decides both Property and HasProperty.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SCSIOMNodeUrpSet : ISCSIOMNodeUrpSet
    {
        private const string SCS_IOM_NODE_PROPERTY_FILE_NAME = "NodeProperty.txt";
        private string IOMNodePath;

        public Urp Root { get; private set; }
        public bool HasProperty { get; private set; }
        public Urp Property { get; private set; }
        /// <summary>
        /// The list is empty when HasProperty is false, so Property, which is null then, is never
        /// added.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            IList<Urp> urps = new List<Urp>();
            if (HasProperty)
            {
                urps.Add(Property);
            }
            return urps;
        }

        public SCSIOMNodeUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string iomNodeName, bool hasNodePropertyFile, IUrpHelper urpHelper)
        {
            if (systemProjectId == null)
            {
                throw new ArgumentNullException(nameof(systemProjectId));
            }
            if (stationName == null)
            {
                throw new ArgumentNullException(nameof(stationName));
            }
            if(urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            // iomName and iomNodeName are appended as given after the station name, so for example
            // IOM1 and Node1 give a folder Node1 inside IOM1 under the station.
            IOMNodePath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME, systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name.ToString(), iomName, iomNodeName);
            Root = urpHelper.CreateUrp(IOMNodePath);

            // Property stays null unless hasNodePropertyFile is true.
            Property = null;
            if (hasNodePropertyFile)
            {
                Property = urpHelper.CreateUrp(PathExtension.Combine(IOMNodePath, SCS_IOM_NODE_PROPERTY_FILE_NAME));
            }
            HasProperty = hasNodePropertyFile;
        }
    }
}
