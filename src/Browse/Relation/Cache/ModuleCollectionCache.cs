namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation.Cache
{
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// クラスモジュールおよびアプリケーションモジュールのコレクションキャッシュクラスです。
    /// </summary>
    [DataContract]
    public class ModuleCollectionCache
    {
        #region Property

        /// <summary>
        /// クラスモジュール ID のコレクションを取得します。
        /// </summary>
        /// <value>クラスモジュール ID のコレクション。</value>
        [DataMember]
        public IList<ClassModuleId> ClassModules { get; private set; }

        /// <summary>
        /// アプリケーションモジュール ID のコレクションを取得します。
        /// </summary>
        /// <value>アプリケーションモジュール ID のコレクション。</value>
        [DataMember]
        public IList<ApplicationModuleId> ApplicationModules { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// ModuleCollectionCache クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ModuleCollectionCache()
        {
            // Both lists start empty so Register can call Contains without a null check.
            this.ClassModules = new List<ClassModuleId>();
            this.ApplicationModules = new List<ApplicationModuleId>();
        }
        #endregion

        #region Method

        /// <summary>
        /// クラスモジュール ID をインスタンスに登録します。
        /// </summary>
        /// <param name="id">登録するクラスモジュール ID。</param>
        public void Register(ClassModuleId id)
        {
            // Contains makes registration idempotent: registering the same ID twice keeps one
            // entry. It relies on ClassModuleId equality and costs a linear scan per call.
            if (this.ClassModules.Contains(id))
            {
                return;
            }

            // Insertion order is preserved, so the first registration fixes the position of each
            // ID.
            this.ClassModules.Add(id);
        }

        /// <summary>
        /// アプリケーションモジュール ID をインスタンスに登録します。
        /// </summary>
        /// <param name="id">登録するアプリケーションモジュール ID。</param>
        public void Register(ApplicationModuleId id)
        {
            // Same duplicate rule as for class modules, using ApplicationModuleId equality.
            if (this.ApplicationModules.Contains(id))
            {
                return;
            }

            this.ApplicationModules.Add(id);
        }
        #endregion
    }
}
