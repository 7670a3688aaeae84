using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// SCS IO Module Info implementaion
    /// </summary>
    public class SCSIOModuleInfo : ISCSIOModuleInfo
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Generation status for each selected URP
        /// </summary>
        public IDictionary<Urp, string> GenerationStatuses { get; private set; }

        /// <summary>
        /// SCS IOModule Urps
        /// </summary>
        public Urp_.ISCSIOModuleUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// SCSIOModuleInfo constructor
        /// </summary>
        /// <param name="name">[IN] name</param>
        /// <param name="generationStatuses">[IN] generation statuses</param>
        /// <param name="urpSet">[IN] SCS IOModule Urps</param>
        public SCSIOModuleInfo(string name, IDictionary<Urp, string> generationStatuses, Urp_.ISCSIOModuleUrpSet urpSet)
        {
            this.Name = name;
            // Stored as passed, not copied, so later changes made by the caller show through here.
            this.GenerationStatuses = generationStatuses;
            this.RelatedUrpSet = urpSet;
        }

        /// <summary>
        /// Overrides
        /// </summary>
        /// <param name="obj">[IN] object</param>
        /// <returns>Compare result</returns>
        public override bool Equals(object obj)
        {
            SCSIOModuleInfo other = obj as SCSIOModuleInfo;

            if (other == null)
            {
                return false;
            }

            // Two infos with the same Name compare equal whatever their statuses or URPs. Name
            // must not be null, because this method and GetHashCode both dereference it.
            return this.Name.Equals(other.Name);
        }

        /// <summary>
        /// Overrides
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }
    }
}
