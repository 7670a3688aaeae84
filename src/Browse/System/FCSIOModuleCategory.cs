using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// FCS IOModule category
    /// </summary>
    public class FCSIOModuleCategory : IFCSIOModuleCategory
    {
        /// <summary>
        /// This list is filled only through Register. Insertion order is kept, and duplicates are
        /// not rejected.
        /// </summary>
        private IList<IFCSIOModuleNode> ioModuleNodes;

        /// <summary>
        /// Category name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Referenced 
        /// </summary>
        public Urp RelatedUrp { get; private set; }

        /// <summary>
        /// FCSIOModuleCategory constructor
        /// </summary>
        /// <param name="name">[IN] Category string</param>
        /// <param name="relatedUrp">[IN] Related Urp</param>
        public FCSIOModuleCategory(string name, Urp relatedUrp)
        {
            this.Name = name;
            this.RelatedUrp = relatedUrp;
            this.ioModuleNodes = new List<IFCSIOModuleNode>();
        }

        /// <summary>
        /// Get IO module nodes
        /// </summary>
        /// <returns>IO module node list</returns>
        public IEnumerable<IFCSIOModuleNode> GetIOModuleNodes()
        {
            // Returns the live list, so nodes registered later show up here. Registering while a
            // caller is enumerating makes that enumeration throw.
            return this.ioModuleNodes;
        }

        /// <summary>
        /// Register IO module node 
        /// </summary>
        /// <param name="node">[IN] IO module node</param>
        public void Register(IFCSIOModuleNode node)
        {
            this.ioModuleNodes.Add(node);
        }

        /// <summary>
        /// Overrides
        /// </summary>
        /// <param name="obj">[IN] object</param>
        /// <returns>Compare result</returns>
        public override bool Equals(object obj)
        {
            FCSIOModuleCategory other = obj as FCSIOModuleCategory;

            if (other == null)
            {
                return false;
            }

            // Identity is the category name alone, compared ordinally and case-sensitively;
            // RelatedUrp and the nodes are ignored. Name must not be null, because both this
            // method and GetHashCode dereference it.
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
