/*
 * Checks that an IUrpHelper is given and creates a single Node Urp from the class folder path. The
 * helper is used only in the constructor and is not stored.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    public class FCSIOMNodeUrpHelper : IFCSIOMNodeUrpHelper
    {
        public IFCSIOMNodeUrpSet CreateFCSIOMNodeUrpSet()
        {
            return null;
        }

        public Urp Node { get; private set; }

        public FCSIOMNodeUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // Node is the only state set here; it keeps this Urp for the object's lifetime because
            // its setter is private.
            Node = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_FOLDER_PATH);
            
        }

        #region - IFCSIOMNodeUrpHelper Members -

        public IFCSIOMNodeUrpSet CreateIOMNodeUrpSet(string iomNodeName)
        {
            return null;
        }
        #endregion

        #region -  IFCSIOMNodeUrpHelper Members  -
        
        public IFCSIOModuleUrpHelper CreateIOModuleUrpHelper(string iomNodeName)
        {
            return null;
        }
        #endregion -  IFCSIOMNodeUrpHelper Members  - 
    }
}
