/*
 * Immutable value holding a VP project's name and related Urp, with equality based on the name
 * alone.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public class VPProjectCommonInfo : IVPProjectCommonInfo
    {
        #region Property (Public)

        /// <summary>
        /// Name of VP project
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// URP
        /// </summary>
        public Urp RelatedUrp
        {
            get;
            private set;
        }
        #endregion

        #region Constructor

        public VPProjectCommonInfo(string name, Urp relatedUrp)
        {
            this.Name = name;
            this.RelatedUrp = relatedUrp;
        }

        #region System.Object Override
        /// <summary>
        /// Compares only Name, so two infos with the same name and different RelatedUrp values are
        /// equal. Any object that is not a VPProjectCommonInfo, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            VPProjectCommonInfo castedObj = obj as VPProjectCommonInfo;
            if (castedObj == null)
            {
                return false;
            }

            return this.Name.Equals(castedObj.Name);
        }

        public override int GetHashCode()
        {
            // Hashes Name only, matching Equals, so equal infos always produce the same hash code.
            return this.Name.GetHashCode();
        }
        #endregion
        #endregion
    }
}
