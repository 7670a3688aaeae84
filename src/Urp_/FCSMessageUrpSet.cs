/*
 * Points at the message folder of one station in a system project and derives Urps for its four
 * compressed message files: printout, annunciator, operator guide and signal event. The folder
 * path is computed once in the constructor and each file Urp is built on it, so the paths stay
 * fixed for the object's life.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    using System;
    using System.Collections.Generic;

    public class FCSMessageUrpSet : IFCSMessageUrpSet
    {
        #region - IFCSMessageUrpSet Members -

        public Urp Root { get; private set; }
        public Urp Printout { get; private set; }
        public Urp Annunciator { get; private set; }
        public Urp OperatorGuide { get; private set; }
        public Urp SignalEvent { get; private set; }

        #endregion - IFCSMessageUrpSet Members -

        private string fcsMessageFolderPath;

        public FCSMessageUrpSet(SystemProjectId sysPjtId, StationName stnName, IUrpHelper urpHelper)
        {
            // Null check.
            if (sysPjtId == null)
            {
                throw new ArgumentNullException("sysPjtId");
            }

            if (stnName == null)
            {
                throw new ArgumentNullException("stnName");
            }

            // All three arguments are checked before any path is built, so a null argument throws
            // ArgumentNullException and no Urp is created.
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // The path is SYSTEM_VP_FOLDER_PATH/<project id>/SYSTEM_VP_SOURCE_FOLDER_NAME/<station
            // name>/MESSAGE_FOLDER_NAME, with the station name string used as a folder name.
            fcsMessageFolderPath = FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH.Combine(sysPjtId.ToString(),
                                                                                               FolderStructureDefinition.SYSTEM_VP_SOURCE_FOLDER_NAME,
                                                                                               stnName.Name,
                                                                                               FolderStructureDefinition.MESSAGE_FOLDER_NAME
                                                                                               );

            Root = urpHelper.CreateUrp(fcsMessageFolderPath);
            // The file names are fixed; for example, the printout file is always
            // PrintoutMessage.gz in that folder.
            Printout = urpHelper.CreateUrp(this.fcsMessageFolderPath.Combine("PrintoutMessage.gz"));
            Annunciator = urpHelper.CreateUrp(this.fcsMessageFolderPath.Combine("Annunciator.gz"));
            OperatorGuide = urpHelper.CreateUrp(this.fcsMessageFolderPath.Combine("OperatorGuide.gz"));
            SignalEvent = urpHelper.CreateUrp(this.fcsMessageFolderPath.Combine("SignalEvent.gz"));
        }

        #region -  Class Methods  - 
        
        /// <summary>
        /// Returns a new list of the four file Urps in fixed order, printout first and signal event
        /// last. Root is a folder and is left out.
        /// </summary>
        public IList<Urp> GetAllFileUrps()
        {
            var filePaths = new List<Urp>();
            filePaths.Add(this.Printout);
            filePaths.Add(this.Annunciator);
            filePaths.Add(this.OperatorGuide);
            filePaths.Add(this.SignalEvent);
            return filePaths;
        }

        #endregion -  Class Methods  - 

    }
}
