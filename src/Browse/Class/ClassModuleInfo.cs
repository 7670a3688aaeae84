namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    using global::System;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel.Modules;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class.Cache;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

    /// <summary>
    /// Class module infomation.
    /// </summary>
    internal class ClassModuleInfo : IClassModuleInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassModuleInfo" /> class.
        /// </summary>
        /// <param name="infoCache">Caching data.</param>
        /// <param name="relatedUrpSet">Related URP.</param>
        public ClassModuleInfo(IClassModuleInfoCache infoCache, IClassModuleUrpSet relatedUrpSet)
        {
            // Every value comes from the cache except the URP set, which is passed in separately
            // and is not checked here, so a null infoCache throws on first access.
            this.ModuleName = infoCache.ModuleName;
            this.RelatedUrpSet = relatedUrpSet;
            // The obsolete ModuleMeta property is never assigned and stays null; Meta is the one
            // populated, and the hash code depends on it.
            this.Meta = infoCache.Meta;
            this.ChangeSetId = infoCache.ChangeSetId;
            this.ControlLogic = infoCache.ControlLogic;
        }

        /// <summary>
        /// Gets class module name.
        /// </summary>
        /// <value>Class module name.</value>
        public ClassModuleName ModuleName { get; private set; }

        /// <summary>
        /// Gets class module meta.
        /// This property will be deleted on 20/Jun.
        /// </summary>
        /// <value>Class module meta.</value>
        [Obsolete("This property will be deleted on 20/Jun. Please use Meta property.", true)]
        public ClassModule ModuleMeta { get; private set; }

        /// <summary>
        /// Gets class module meta.
        /// </summary>
        /// <value>Class module meta.</value>
        public ClassModuleMeta Meta { get; private set; }

        /// <summary>
        /// Gets related URP.
        /// </summary>
        /// <value>Related URP.</value>
        public IClassModuleUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Gets Change Set Id from the loaded cache.
        /// </summary>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// Gets Control Logic from the loaded cache.
        /// </summary>
        public ControlLogicInfo ControlLogic { get; private set; }

        /// <summary>
        /// Get hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            // The hash depends only on the meta Id, so two infos for the same module at different
            // change sets hash alike; a null Meta throws here.
            return this.Meta.Id.GetHashCode();
        }
    }
}
