using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents a set of application nodes.
    /// </summary>
    internal class ApplicationNodeSet : IApplicationNodeSet
    {
        /// <summary>
        /// The field of the application module node collection.
        /// </summary>
        private IList<IApplicationModuleNode> applicationModuleNodes;

        /// <summary>
        /// The field of the application folder node collection.
        /// </summary>
        private IList<IApplicationFolderNode> applicationFolderNodes;

        /// <summary>
        /// The field of the group applicatin module node collection.
        /// </summary>
        private IList<IGroupApplicationModuleNode> groupApplicationModuleNodes;

        /// <summary>
        /// Gets the enumerable object of application module nodes that are registered to this object.
        /// </summary>
        public IEnumerable<IApplicationModuleNode> ApplicationModuleNodes
        {
            // AsEnumerable keeps the static type as a sequence, but it does not copy the list, so
            // callers can still cast back to the live list.
            get { return this.applicationModuleNodes.AsEnumerable(); }
        }

        /// <summary>
        /// Gets the enumerable object of application folder nodes that are registered to this object.
        /// </summary>
        public IEnumerable<IApplicationFolderNode> ApplicationFolderNodes
        {
            get { return this.applicationFolderNodes.AsEnumerable(); }
        }

        /// <summary>
        /// Gets the enumerable object of group application module nodes that are registered to this object.
        /// </summary>
        public IEnumerable<IGroupApplicationModuleNode> GroupApplicationModuleNodes
        {
            get { return this.groupApplicationModuleNodes.AsEnumerable(); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationNodeSet"/> class.
        /// </summary>
        public ApplicationNodeSet()
        {
            // All three lists start empty, so the enumerable properties never return null.
            this.applicationFolderNodes = new List<IApplicationFolderNode>();
            this.applicationModuleNodes = new List<IApplicationModuleNode>();
            this.groupApplicationModuleNodes = new List<IGroupApplicationModuleNode>();
        }

        /// <summary>
        /// Registers an application folder node to this application node set.
        /// </summary>
        /// <param name="node">The applcication folder node that is registered to this application node set.</param>
        public void Register(IApplicationFolderNode node)
        {
            // There is no duplicate or null check, so registering the same node twice lists it
            // twice.
            this.applicationFolderNodes.Add(node);
        }

        /// <summary>
        /// Registers an application module node to this application node set.
        /// </summary>
        /// <param name="node">The application module node that is registered to this application node set.</param>
        public void Register(IApplicationModuleNode node)
        {
            // There is no duplicate or null check, so registering the same node twice lists it
            // twice.
            this.applicationModuleNodes.Add(node);
        }

        /// <summary>
        /// Registers a group application module node to this application node set.
        /// </summary>
        /// <param name="node">The group application module node that is registered to this application node set.</param>
        public void Register(IGroupApplicationModuleNode node)
        {
            // There is no duplicate or null check, so registering the same node twice lists it
            // twice.
            this.groupApplicationModuleNodes.Add(node);
        }        
    }
}
