/*
 * Builds the Urp for AlarmProfile.xml inside the profile folder once, at construction, and exposes
 * it. The helper passed in must not be null, or construction throws ArgumentNullException.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.IO;

    public class AlarmProfileUrpHelper : IAlarmProfileUrpHelper
    {
        public Urp AlarmProfile { get; private set; }

        private IUrpHelper urpHelper;
        public AlarmProfileUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            AlarmProfile = urpHelper.CreateUrp(IO.PathExtension.Combine(FolderStructureDefinition.PROFILE_FOLDER_PATH, @"AlarmProfile.xml"));
        }
    }
}
