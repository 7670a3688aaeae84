/*
 * Exposes the system VP folder as a Urp and creates FCS path helpers per system project, all
 * sharing the IUrpHelper given at construction.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class VPProjectUrpHelper : IVPProjectUrpHelper
    {
        private IUrpHelper urpHelper_;

        public Urp VP { get; private set; }

        /// <summary>
        /// Returns a new helper on every call; nothing is cached.
        /// </summary>
        public IFCSUrpHelper CreateFCSUrpHelper(SystemProjectId sysPjtId)
        {
            return new FCSUrpHelper(sysPjtId, urpHelper_);
        }

        public VPProjectUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper_ = urpHelper;

            VP = urpHelper.CreateUrp(FolderStructureDefinition.SYSTEM_VP_FOLDER_PATH);

        }
    }
}
