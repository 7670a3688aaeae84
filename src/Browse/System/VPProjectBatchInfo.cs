/*
 * Describes a VP project batch by name and related Urp, with equality based on the name alone.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    public class VPProjectBatchInfo : IVPProjectBatchInfo
    {
        public string Name
        {
            get;
            private set;
        }

        public Urp RelatedUrp
        {
            get;
            private set;
        }

        public VPProjectBatchInfo(string name, Urp relatedUrp)
        {
            this.Name = name;
            this.RelatedUrp = relatedUrp;
        }

        /// <summary>
        /// Equality uses Name only, compared ordinally and case-sensitively, so two batches with
        /// the same name but different RelatedUrp are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var souceConcrete = obj as VPProjectBatchInfo;
            if (souceConcrete == null)
            {
                return false;
            }

            return this.Name.Equals(souceConcrete.Name);
        }

        /// <summary>
        /// Hashes Name alone, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }
    }
}
