/*
 * Pairs the class module ids and the application module ids that AlarmProfileInfo exposes as
 * Modules.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// <see cref="IModuleCollection"/>の実装クラスです。
    /// </summary>
    public class ModuleCollection : IModuleCollection
    {
        /// <summary>
        /// クラスモジュールIDのコレクションを取得します。
        /// </summary>
        public IEnumerable<ClassModuleId> ClassModules { get; private set; }

        /// <summary>
        /// アプリケーションモジュールIDのコレクションを取得します。
        /// </summary>
        public IEnumerable<ApplicationModuleId> ApplicationModules { get; private set; }

        /// <summary>
        /// <see cref="ModuleCollection"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="classModules">クラスモジュールIDのコレクション。</param>
        /// <param name="applicationModules">アプリケーションモジュールIDのコレクション。</param>
        public ModuleCollection(IEnumerable<ClassModuleId> classModules, 
            IEnumerable<ApplicationModuleId> applicationModules)
        {
            // Both sequences are stored as given, not materialized. If a caller passes a lazy LINQ
            // query, it is re-evaluated every time the property is enumerated.
            ClassModules = classModules;
            ApplicationModules = applicationModules;
        }
    }
}
