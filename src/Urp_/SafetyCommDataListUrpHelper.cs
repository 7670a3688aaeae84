/*
 * Holds the Urp of the safety communication data list folder and, on request, creates the Urp set
 * of one list inside it with the same IUrpHelper.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SafetyCommDataListUrpHelper : ISafetyCommDataListUrpHelper
    {
        private IUrpHelper urpHelper;

        public Urp SafetyCommDataList { get; private set; }
        public ISafetyCommDataListUrpSet CreateSafetyCommDataListUrpSet(SafetyCommDataListId safetyCommDataListId)
        {
            // Builds a new set on every call; nothing is cached.
            return new SafetyCommDataListUrpSet(safetyCommDataListId, urpHelper);
        }
        public SafetyCommDataListUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            this.urpHelper = urpHelper;
            // Built once from a fixed folder path, so it is the same for every list.
            SafetyCommDataList = urpHelper.CreateUrp(FolderStructureDefinition.IOLIST_SAFETY_COMMDATA_FOLDER_PATH);
        }
    }
}
