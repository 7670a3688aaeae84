/*
 * Holds the Urp of the safety I/O list folder and builds a SafetyIOListUrpSet per list id that
 * shares this helper's IUrpHelper.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class SafetyIOListUrpHelper : ISafetyIOListUrpHelper
    {
        private IUrpHelper urpHelper;

        public Urp SafetyIOList { get; private set; }
        public ISafetyIOListUrpSet CreateSafetyIOListUrpSet(SafetyIOListId safetyIOListId)
        {
            // Builds a new set on every call.
            return new SafetyIOListUrpSet(safetyIOListId, urpHelper);
        }
        /// <summary>
        /// A null urpHelper is rejected at once, before any Urp is made.
        /// </summary>
        public SafetyIOListUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }

            this.urpHelper = urpHelper;
            SafetyIOList = urpHelper.CreateUrp(FolderStructureDefinition.IOLIST_SAFETY_IO_FOLDER_PATH);
        }
    }
}
