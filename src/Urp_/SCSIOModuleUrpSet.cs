/*
 * Names the Urps of one I/O module folder under an IOM node of an RS system project, and of up to
 * two definition files inside it: a .txt IOM definition and a .sqlite I/O definition. Each file
 * Urp is made only when the matching name in the IOModuleDefinitionFile is non-empty, and its Has
 * flag records that. GetAllFileUrps returns just the files that were made.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SCSIOModuleUrpSet : ISCSIOModuleUrpSet
    {
        /// <summary>
        /// Format string that appends .txt to the stored name, so Mod01 becomes Mod01.txt.
        /// </summary>
        private const string IOM_DEFINITION_FILE_NAME = "{0}.txt";
        /// <summary>
        /// Same pattern with .sqlite, so Mod01 becomes Mod01.sqlite.
        /// </summary>
        private const string IO_DEFINITION_FILE_NAME = "{0}.sqlite";
        private string ioModulePath;

        public Urp Root { get; private set; }
        public bool HasIOMDefinition { get; private set; }
        public Urp IOMDefinition { get; private set; }
        public bool HasIODefinition { get; private set; }
        public Urp IODefinition { get; private set; }
        /// <summary>
        /// The IOM definition comes before the I/O definition; with neither file present the list
        /// is empty.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            IList<Urp> urps = new List<Urp>();
            if (HasIOMDefinition)
            {
                urps.Add(IOMDefinition);
            }
            if (HasIODefinition)
            {
                urps.Add(IODefinition);
            }
            return urps;
        }

        public SCSIOModuleUrpSet(SystemProjectId systemProjectId, StationName stationName, string iomName, string iomNodeName, string ioModuleName, IOModuleDefinitionFile fileNames, IUrpHelper urpHelper)
        {
            if (systemProjectId == null)
            {
                throw new ArgumentNullException(nameof(systemProjectId));
            }
            if (stationName == null)
            {
                throw new ArgumentNullException(nameof(stationName));
            }
            if (iomName == null)
            {
                throw new ArgumentNullException(nameof(iomName));
            }
            if (iomNodeName == null)
            {
                throw new ArgumentNullException(nameof(iomNodeName));
            }
            if (ioModuleName == null)
            {
                throw new ArgumentNullException(nameof(ioModuleName));
            }
            if (fileNames == null)
            {
                throw new ArgumentNullException(nameof(fileNames));
            }
            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            // Same node path as in SCSIOMNodeUrpSet, with the module name added one level below.
            string iomNodePath = PathExtension.Combine(FolderStructureDefinition.SYSTEM_FOLDER_PATH, FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME, systemProjectId.ToString(), FolderStructureDefinition.SYSTEM_RS_SOURCE_FOLDER_NAME, stationName.Name.ToString(), iomName, iomNodeName);
            ioModulePath = PathExtension.Combine(iomNodePath, ioModuleName);

            Root = urpHelper.CreateUrp(ioModulePath);

            // These defaults are set explicitly so that a null or empty name leaves the Urp null
            // and its flag false.
            IOMDefinition = null;
            HasIOMDefinition = false;
            IODefinition = null;
            HasIODefinition = false;

            if (!string.IsNullOrEmpty(fileNames.IOMDefinitionFile))
            {
                // The name fills {0} under the current culture; a plain string argument formats
                // the same under any culture.
                IOMDefinition = urpHelper.CreateUrp(PathExtension.Combine(ioModulePath, string.Format(CultureInfo.CurrentCulture, IOM_DEFINITION_FILE_NAME, fileNames.IOMDefinitionFile)));
                HasIOMDefinition = true;
            }
            // Checked independently, so either file can be present without the other.
            if (!string.IsNullOrEmpty(fileNames.IODefinitionFile))
            {
                IODefinition = urpHelper.CreateUrp(PathExtension.Combine(ioModulePath, string.Format(CultureInfo.CurrentCulture, IO_DEFINITION_FILE_NAME, fileNames.IODefinitionFile)));
                HasIODefinition = true;
            }
        }
    }
}
