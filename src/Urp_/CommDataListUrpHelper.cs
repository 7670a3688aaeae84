/*
 * Creates the Urp of the communication-data list folder at construction and, on request, makes a
 * Urp set for one list, passing on the stored IUrpHelper.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    public class CommDataListUrpHelper : ICommDataListUrpHelper
    {
        #region - ICommDataListUrpHelper Members -

        public Urp CommDataList { get; private set; }

        /// <summary>
        /// A null id is rejected by the CommDataListUrpSet constructor with ArgumentNullException.
        /// </summary>
        public ICommDataListUrpSet CreateCommDataListUrpSet(CommDataListId commDataListId)
        {
            return new CommDataListUrpSet(commDataListId, this.urpHelper);
        }

        #endregion

        private IUrpHelper urpHelper;
        public CommDataListUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            CommDataList = urpHelper.CreateUrp(FolderStructureDefinition.IOLIST_COMMDATA_FOLDER_PATH);
        }
    }
}
