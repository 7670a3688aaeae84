using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    ///     Default implementation of ITemplateDocumentInfoCacheSet.
    /// </summary>
    [KnownType( typeof( TemplateDocumentInfoCache ) )]
    [DataContract]
    public class TemplateDocumentInfoCacheSet : ITemplateDocumentInfoCacheSet
    {
        /// <summary>
        /// The data member name is fixed, so renaming the field keeps the serialized form
        /// unchanged. The KnownType attribute on the class lets the interface-typed values be
        /// deserialized as TemplateDocumentInfoCache.
        /// </summary>
        [DataMember( Name = "id2Caches" )]
        private IDictionary<TemplateDocumentId, ITemplateDocumentInfoCache> id2Caches;

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        public TemplateDocumentInfoCacheSet()
        {
            this.id2Caches = new Dictionary<TemplateDocumentId, ITemplateDocumentInfoCache>();
        }

        /// <summary>
        ///     Gets the registered sequence of TemplateDocumentCache.
        /// </summary>
        /// <value>
        ///     The registered sequence of TemplateDocumentCache.
        /// </value>
        public IEnumerable<ITemplateDocumentInfoCache> Caches
        {
            get
            {
                // This returns the live value collection, so registering or releasing while a
                // caller enumerates it makes that enumeration throw.
                return this.id2Caches.Values;
            }
        }

        /// <summary>
        ///     Register the specified TemplateDocumentCache.
        /// </summary>
        /// <param name="cache">The registered TemplateDocumentCache.</param>
        public void Register( ITemplateDocumentInfoCache cache )
        {
            if ( cache == null )
            {
                throw new ArgumentNullException( "cache" );
            }

            // The indexer replaces an entry that has the same Id instead of throwing, so
            // registering twice keeps only the latest cache.
            this.id2Caches[cache.Id] = cache;
        }

        /// <summary>
        ///     Release the registered TemplateDocumentCache relating with the specified id.
        /// </summary>
        /// <param name="id">The Id for specifing TemplateDocumentCache to release.</param>
        public void Release( TemplateDocumentId id )
        {
            // An Id that is not registered is ignored, so releasing it is never an error.
            if ( this.id2Caches.ContainsKey( id ) )
            {
                this.id2Caches.Remove( id );
            }
        }

        /// <summary>
        ///     Returns this instance.
        /// </summary>
        /// <remarks>
        ///     This implementation does not copy this object nor the registered caches.
        /// </remarks>
        /// <returns>
        ///     This object.
        /// </returns>
        public ITemplateDocumentInfoCacheSet DeepCopy()
        {
            // Callers get the same instance back, so changes made through the "copy" also change
            // the original set.
            return this;
        }
    }
}
