/*
 * Carries the template document caches as one data contract, with the private field serialized
 * under the name "caches" and TemplateDocumentInfoCache declared as a known type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Package
{
    /// <summary>
    /// テンプレートドキュメント情報パッケージを実装します。
    /// </summary>
    [KnownType(typeof(TemplateDocumentInfoCache))]
    [DataContract]
    public class TemplateDocumentInfoPackage : ITemplateDocumentInfoPackage
    {
        /// <summary>
        /// テンプレートドキュメント情報のキャッシュ群
        /// </summary>
        [DataMember(Name = "caches")]
        private IEnumerable<ITemplateDocumentInfoCache> caches;

        /// <summary>
        /// Stores the sequence as given, with no copy and no null check.
        /// </summary>
        public TemplateDocumentInfoPackage(IEnumerable<ITemplateDocumentInfoCache> infoCaches)
        {
            InfoCaches = infoCaches;
        }

        public IEnumerable<ITemplateDocumentInfoCache> InfoCaches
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
