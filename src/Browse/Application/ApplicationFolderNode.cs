using System;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents the node of an application tree that represents an application folder.
    /// </summary>
    public class ApplicationFolderNode : IApplicationFolderNode
    {
        /// <summary>
        /// Gets the full name of an application folder that the node represents.
        /// </summary>
        public ApplicationFolderName FolderName_ { get; private set; }

        /// <summary>
        /// Gets a value indicating whether an application folder that the node represents has child nodes.
        /// </summary>
        public bool HasChildren { get; private set; }

        /// <summary>
        /// Gets the metadata of an application folder that the node represents.
        /// </summary>
        [Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        public ApplicationFolder FolderMeta { get; private set; }

        /// <summary>
        /// Gets the metadata of an application folder that the node represents.
        /// </summary>
        public ApplicationFolderMeta Meta { get; private set; }

        /// <summary>
        /// Gets the URP information set related with this node.
        /// </summary>
        public Urp_.IApplicationNodeUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationFolderNode"/> class.
        /// </summary>
        /// <param name="appFolderNodeCache">An application folder node cache.</param>
        /// <param name="relatedUrpSet">An URP information set that is related with this node.</param>
        public ApplicationFolderNode(IApplicationFolderNodeCache appFolderNodeCache, Urp_.IApplicationNodeUrpSet relatedUrpSet)
        {
            // Null is rejected before any member is read, so a node is never built around a
            // missing cache entry.
            if (appFolderNodeCache == null)
            {
                throw new ArgumentNullException("appFolderNodeCache");
            }

            // Each value is read once from the cache at construction; later changes to the cache
            // entry are not seen by this node.
            FolderName_ = appFolderNodeCache.FullName;
            HasChildren = appFolderNodeCache.HasChildren;
            // The URP set is not null-checked here, so RelatedUrpSet may be null.
            RelatedUrpSet = relatedUrpSet;
            Meta = appFolderNodeCache.Meta;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationFolderNode"/> class.
        /// </summary>
        /// <param name="applicationFolderNode">An application folder node.</param>
        public ApplicationFolderNode(IApplicationFolderNode applicationFolderNode)
        {
            // This copy constructor rejects a null source before any of its members are read.
            Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument.ArgumentChecker.CheckNull(applicationFolderNode, "applicationFolderNode");

            FolderName_ = applicationFolderNode.FolderName_;
            HasChildren = applicationFolderNode.HasChildren;
            // The URP set and metadata are reference assignments, so the copy and the source share
            // those objects.
            RelatedUrpSet = applicationFolderNode.RelatedUrpSet;
            Meta = applicationFolderNode.Meta;
        }

        /// <summary>
        /// Gets the hash code as hash code of an ID of an application folder.
        /// </summary>
        /// <returns>A hash code as hash code of an ID of an application folder.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the folder ID alone, so two nodes built from the same folder
            // hash alike. It throws if Meta is null.
            return Meta.Id.GetHashCode();
        }
    }
}
