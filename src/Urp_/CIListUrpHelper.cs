/*
 * Holds the folder Urp for one CI list type, System or Field, and hands out per-list Urp sets that
 * share its IUrpHelper and type.
 */
using System;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class CIListUrpHelper : ICIListUrpHelper
    {
        private IUrpHelper urpHelper;
        private CIListType type;
        public Urp CIListFolder { get; private set; }

        public ICIListUrpSet CreateCIListUrpSet(CIListId ciListId)
        {
            // Each call builds a new set; nothing is cached.
            return new CIListUrpSet(ciListId, type, urpHelper);
        }
        public CIListUrpHelper(IUrpHelper urpHelper, CIListType type)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException(nameof(urpHelper));
            }
            // Only System and Field pass. The type picks the folder here, and both the folder and
            // the database file name in each CIListUrpSet.
            if(type != CIListType.System && type != CIListType.Field)
            {
                throw new ArgumentException($"{nameof(type)} is invalid : {{0}}", type.ToString());
            }
            this.urpHelper = urpHelper;
            this.type = type;
            CIListFolder = urpHelper.CreateUrp((type == CIListType.System)?FolderStructureDefinition.CILIST_SYSTEM_FOLDER_PATH: FolderStructureDefinition.CILIST_FIELD_FOLDER_PATH);
        }
    }
}
