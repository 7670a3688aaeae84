/*
 * Serializable result of a tag name search that holds the matching module caches. The sequence
 * must not be null and is stored as given, so a lazy sequence stays lazy. KnownType lets the
 * serializer handle ApplicationModuleNodeCache behind the interface type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Cache
{
    /// <summary> タグ名検索結果キャッシュクラス </summary>
    [KnownType(typeof(ApplicationModuleNodeCache))]
    [DataContract]
    public class TagNameSearchResultCache
    {
        /// <summary> アプリケーションモジュール一覧 </summary>
        [DataMember]
        public IEnumerable<IApplicationModuleNodeCache> Modules { get; private set; }


        /// <summary> コンテンツキャッシュのインスタンスを初期化します。 </summary>
        /// <param name="modules">アプリケーションモジュール一覧</param>
        public TagNameSearchResultCache(
            IEnumerable<IApplicationModuleNodeCache> modules)
        {
            ArgumentChecker.CheckNull(modules, "modules");
            this.Modules = modules;
        }
    }
}
