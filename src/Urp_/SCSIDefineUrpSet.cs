/*
 * Names the Urps of the IDEFINE folder of one station in an RS system project: the folder itself
 * and its OutputConfiguration.xml and FBInstances.xml files. The constructor builds all three from
 * the project id and station name. GetAllFileUrps returns the two files but not the folder.
 */
using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SCSIDefineUrpSet : ISCSIDefineUrpSet
    {
        public SCSIDefineUrpSet(SystemProjectId systemProjectId, StationName stationName, IUrpHelper urpHelper)
        {
            if (systemProjectId == null)
            {
                throw new ArgumentNullException(nameof(systemProjectId));
            }
            if (stationName == null)
            {
                throw new ArgumentNullException(nameof(stationName));
            }
            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            // The path is system folder, RS folder, project id text, RS source folder, station
            // name, then the IDEFINE folder name. This class has no VP branch.
            string idefineFolderPath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME, systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name.ToString(), FolderStructureDefinition.IDEFINE_FOLDER_NAME);
            Root = urpHelper.CreateUrp(idefineFolderPath);
            Configuration = urpHelper.CreateUrp(PathExtension.Combine(idefineFolderPath, "OutputConfiguration.xml"));
            FBInstanceSetting = urpHelper.CreateUrp(PathExtension.Combine(idefineFolderPath, "FBInstances.xml"));
        }

        public Urp Configuration { get; private set; }
        public Urp FBInstanceSetting { get; private set; }
        public Urp Root { get; private set; }
        /// <summary>
        /// Returns a new list of the two files on each call, Configuration first.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            return new List<Urp>() {
                    Configuration,
                    FBInstanceSetting,
                };
        }
    }
}
