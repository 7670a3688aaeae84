/*
 * Carries the FDS document caches as one data contract for transfer from the browse service,
 * serializing the private field under the name "caches".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package
{
    /// <summary>
    /// FDSドキュメント情報パッケージを実装します。
    /// </summary>
    [KnownType(typeof(FDSDocumentInfoCache))]
    [DataContract]
    public class FDSDocumentInfoPackage : IFDSDocumentInfoPackage
    {
        /// <summary>
        /// FDSドキュメント情報のキャッシュ群
        /// </summary>
        [DataMember(Name = "caches")]
        private IEnumerable<IFDSDocumentInfoCache> caches;

        /// <summary>
        /// The sequence is stored as given, with no copy or null check; a lazy sequence is only
        /// enumerated when it is serialized or read.
        /// </summary>
        public FDSDocumentInfoPackage(IEnumerable<IFDSDocumentInfoCache> infoCaches)
        {
            InfoCaches = infoCaches;
        }

        public IEnumerable<IFDSDocumentInfoCache> InfoCaches
        {
            get
            {
                return caches;
            }
            private set
            {
                caches = value;
            }
        }
    }
}
