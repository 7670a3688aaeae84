/*
 * Serializable request listing the class, application and drawing module ids whose revision
 * information is wanted. The constructor de-duplicates each list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// モジュールリビジョン情報取得用のパラメーターを格納するクラスです。
    /// </summary>
    [DataContract]
    public class ModuleRevisionInfoGetArgs
    {
        /// <summary>
        /// クラスモジュールIDのコンテナを取得します。
        /// </summary>
        [DataMember]
        public IEnumerable<ClassModuleId> ClassModuleIds { get; private set; }

        /// <summary>
        /// アプリケーションモジュールIDのコンテナを取得します。
        /// </summary>
        [DataMember]
        public IEnumerable<ApplicationModuleId> ApplicationModuleIds { get; private set; }

        /// <summary>
        /// 図形モジュールIDのコンテナを取得します。
        /// </summary>
        [DataMember]
        public IEnumerable<DrawingModuleId> DrawingModuleIds { get; private set; }

        /// <summary>
        /// <see cref="ModuleRevisionInfoGetArgs"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="classModuleIds">クラスモジュールのIDのコンテナ。</param>
        /// <param name="applicationModuleIds">アプリケーションモジュールのIDのコンテナ。</param>
        /// <param name="drawingModuleIds">図形モジュールのIDのコンテナ。</param>
        public ModuleRevisionInfoGetArgs(IEnumerable<ClassModuleId> classModuleIds, IEnumerable<ApplicationModuleId> applicationModuleIds, IEnumerable<DrawingModuleId> drawingModuleIds)
        {
            // Distinct removes duplicates using the id type's Equals and GetHashCode, so it only
            // merges separate instances if that type defines value equality. A null argument
            // throws ArgumentNullException here. The result is deferred, so each source is read
            // when the property is enumerated or serialized.
            ClassModuleIds = classModuleIds.Distinct();
            ApplicationModuleIds = applicationModuleIds.Distinct();
            DrawingModuleIds = drawingModuleIds.Distinct();
        }
    }
}
