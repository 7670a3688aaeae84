using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// FCS Drawing interface.
    /// </summary>
    public class FCSDrawingInfo : IFCSDrawingInfo
    {
        public IDictionary<DrawingFileType, Urp> DrawingType2UrpsDic { get; private set; }


        /// <summary>
        /// name
        /// </summary>
        public string Name { get; private set; }


        /// <summary>
        /// Generation Status Mark
        /// </summary>
        /// <remarks>see Glossary for details.</remarks>
        public string GenerationStatus { get; private set; }

        /// <summary>
        /// Get depends URP of Type
        /// </summary>
        /// <param name="type">[IN]DrawingFileType.</param>
        /// <returns>Build-position</returns>
        public Urp GetRelatedUrp(DrawingFileType type)
        {
            // Throws KeyNotFoundException for a type with no entry. The constructor leaves the
            // dictionary empty, so entries must first be added through DrawingType2UrpsDic.
            return this.DrawingType2UrpsDic[type];
        }

        /// <summary>
        /// change set id.
        /// </summary>
        /// <remarks>change set id to use when creating URL.</remarks>
        public ChangeSetId ChangeSetId { get; private set; }

        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="fcsDrawingInfoCache">[IN]IFCSDrawingInfoCache</param>
        public FCSDrawingInfo(
            IFCSDrawingInfoCache fcsDrawingInfoCache)
        {
            // This check must stay ahead of the reads below, which dereference the cache.
            ArgumentChecker.CheckNull(fcsDrawingInfoCache, "fcsDrawingInfoCache");

            // Only Name, GenerationStatus and ChangeSetId are taken from the cache.
            this.Name = fcsDrawingInfoCache.Name;
            this.GenerationStatus = fcsDrawingInfoCache.GenerationStatus;
            this.DrawingType2UrpsDic = new Dictionary<DrawingFileType, Urp>();
            this.ChangeSetId = fcsDrawingInfoCache.ChangeSetId;
        }

    }
}
