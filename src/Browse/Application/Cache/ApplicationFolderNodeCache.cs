/*
 * Serializable cache entry for an application folder that holds its meta, its full name and
 * whether it has children, which starts false. GetHashCode uses only the meta Id. Equals is not
 * overridden, so equality stays by reference.
 */
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> アプリケーションフォルダノードキャッシュクラス </summary>
    [DataContract]
    public class ApplicationFolderNodeCache : IApplicationFolderNodeCache
    {
        /// <summary> アプリケーションフォルダのフルパス </summary>
        [DataMember]
        public ApplicationFolderName FullName { get; set; }
        
        /// <summary> アプリケーションフォルダ配下の子要素の有無 </summary>
        [DataMember]
        public bool HasChildren { get; set; }

        /// <summary> アプリケーションフォルダのフォルダ情報 </summary>
        [DataMember]
        public ApplicationFolderMeta Meta { get; private set; }


        /// <summary>ApplicationFolderNodeCacheクラスのインスタンスを初期化します。</summary>
        /// <param name="applicationFolder">アプリケーションフォルダ情報</param>
        public ApplicationFolderNodeCache(ApplicationFolderMeta applicationFolder)
        {
            this.HasChildren = false;
            // Meta is not null-checked here, but GetHashCode reads Meta.Id, so an instance built
            // with a null meta throws when it is hashed.
            this.Meta = applicationFolder;
        }


        /// <summary>IDの値でNodeを同じか判定する為の比較用メソッド</summary>
        /// <returns>int</returns>
        public override int GetHashCode()
        {
            // The hash depends only on the folder meta Id, so two caches for the same folder hash
            // alike.
            return this.Meta.Id.GetHashCode();
        }
    }
}
