using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application
{
    /// <summary>
    /// Represents the node of an application tree that represents an application module.
    /// </summary>
    public class ApplicationModuleNode : IApplicationModuleNode
    {
        /// <summary>
        /// Gets the full name of an application module that the node represents.
        /// </summary>
        public ApplicationModuleName ModuleName { get; private set; }

        /// <summary>
        /// Gets the appearance type of an application module that the node represents.
        /// </summary>
        public ApplicationStyle Style { get; private set; }

        /// <summary>
        /// Gets the dictionary of registered URPs and each generation status of an application module that the node represents.
        /// </summary>
        public IDictionary<Urp, string> GenerationStatuses { get; private set; }

        /// <summary>
        /// Gets the value indicating whether a system state of an application module that the node represents is bounden.
        /// </summary>
        public bool IsBounden { get; private set; }

        /// <summary>
        /// Gets the metadata of an application module that the node represents.
        /// </summary>
        [Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        public ApplicationModule ModuleMeta { get; private set; }

        /// <summary>
        /// Gets the metadata of an application module that the node represents.
        /// </summary>
        public ApplicationModuleMeta Meta { get; private set; }

        /// <summary>
        /// Gets the URP information set related with this node.
        /// </summary>
        public Urp_.IApplicationModuleUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Gets the change set vaule ID which the node has. (System state change order)
        /// </summary>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// Gets the info of control logic file
        /// </summary>
        public ControlLogicInfo ControlLogic { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationModuleNode"/> class.
        /// </summary>
        /// <param name="appModuleNodeCache">An application module node cache.</param>
        /// <param name="generationStatuses">A dictionary of registered URPs and each generation status.</param>
        /// <param name="relatedUrpSet">An URP information set that is related with this node.</param>
        public ApplicationModuleNode(IApplicationModuleNodeCache appModuleNodeCache, IDictionary<Urp, string> generationStatuses, Urp_.IApplicationModuleUrpSet relatedUrpSet)
        {
            // Null is rejected before any member is read, so a node is never built around a
            // missing cache entry.
            if (appModuleNodeCache == null)
            {
                throw new ArgumentNullException("appModuleNodeCache");
            }

            ModuleName = appModuleNodeCache.FullName;
            Style = appModuleNodeCache.Style;
            // The generation status dictionary is stored by reference and not null-checked, so
            // later changes made by the caller show through this node.
            GenerationStatuses = generationStatuses;
            IsBounden = appModuleNodeCache.IsBounden;
            RelatedUrpSet = relatedUrpSet;
            Meta = appModuleNodeCache.Meta;
            // The change set ID and control logic info are taken from the cache as they are at
            // construction.
            this.ChangeSetId = appModuleNodeCache.ChangeSetId;
            this.ControlLogic = appModuleNodeCache.ControlLogic;
        }

        /// <summary>
        /// Gets the hash code as hash code of an ID of an application module.
        /// </summary>
        /// <returns>A hash code as hash code of an ID of an application module.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the module ID alone. It throws if Meta is null.
            return Meta.Id.GetHashCode();
        }
    }
}
