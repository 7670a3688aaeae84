/*
 * Holds revision information for class, application and drawing modules, keyed by module id, where
 * a null RevisionInfo marks an id that does not exist. The constructor derives two things from the
 * three maps: for each kind, the ids whose value is null, and a single latest change set id across
 * all kinds. The generic getters choose a map or a missing-id list from the id type argument. The
 * container serializes through its private fields, under fixed data member names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// モジュールリビジョン情報をシリアライズ可能な形で格納するコンテナです。
    /// </summary>
    [DataContract]
    public class ModuleRevisionInfoContainer
    {
        /// <summary>
        /// The explicit Name keeps the serialized key stable even if the field is renamed, so both
        /// sides of the wire must use the same string.
        /// </summary>
        [DataMember(Name = "classModuleId2RevisionInfo_")]
        private IDictionary<ClassModuleId, RevisionInfo> classModuleId2RevisionInfo_;

        [DataMember(Name = "applicationModuleId2RevisionInfo_")]
        private IDictionary<ApplicationModuleId, RevisionInfo> applicationModuleId2RevisionInfo_;

        [DataMember(Name = "drawingModuleId2RevisionInfo_")]
        private IDictionary<DrawingModuleId, RevisionInfo> drawingModuleId2RevisionInfo_;

        // クラスモジュールで存在しないIDのコンテナ
        [DataMember(Name = "classModuleNotExistIds_")]
        private IEnumerable<ClassModuleId> classModuleNotExistIds_;

        // アプリケーションモジュールで存在しないIDのコンテナ
        [DataMember(Name = "applicationModuleNotExistIds_")]
        private IEnumerable<ApplicationModuleId> applicationModuleNotExistIds_;

        // 図形モジュールで存在しないIDのコンテナ
        [DataMember(Name = "drawingModuleNotExistIds_")]
        private IEnumerable<DrawingModuleId> drawingModuleNotExistIds_;

        /// <summary>
        /// This is the largest change set id across every non-null RevisionInfo in all three maps,
        /// or null when there are none.
        /// </summary>
        [DataMember]
        public ChangeSetId LatestChangeSetId { get; private set; }

        /// <summary>
        /// Mirrors whether LatestChangeSetId is non-null, so a receiver can test for presence
        /// directly.
        /// </summary>
        [DataMember]
        public bool HasLatestChangeSetId { get; private set; }

        /// <summary>
        /// <see cref="ModuleRevisionInfoContainer"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="classModuleId2RevisionInfo">クラスモジュールIDとリビジョン情報のDictionary。</param>
        /// <param name="applicationModuleId2RevisionInfo">アプリケーションモジュールIDとリビジョン情報のDictionary。</param>
        /// <param name="drawingModuleId2RevisionInfo">図形モジュールIDとリビジョン情報のDictionary。</param>
        public ModuleRevisionInfoContainer(IDictionary<ClassModuleId, RevisionInfo> classModuleId2RevisionInfo, IDictionary<ApplicationModuleId, RevisionInfo> applicationModuleId2RevisionInfo, IDictionary<DrawingModuleId, RevisionInfo> drawingModuleId2RevisionInfo)
        {
            // Null maps are rejected up front, because the derivations below enumerate all three.
            ArgumentChecker.CheckNull(classModuleId2RevisionInfo, "classModuleId2RevisionInfo");
            ArgumentChecker.CheckNull(applicationModuleId2RevisionInfo, "applicationModuleId2RevisionInfo");
            ArgumentChecker.CheckNull(drawingModuleId2RevisionInfo, "drawingModuleId2RevisionInfo");

            classModuleId2RevisionInfo_ = classModuleId2RevisionInfo;
            // The missing-id list is a deferred LINQ query over the stored dictionary. It is
            // evaluated each time it is read or serialized, so it reflects the dictionary's
            // contents at that moment, not at construction.
            classModuleNotExistIds_ = CreateNotExistModuleIds(classModuleId2RevisionInfo_);

            applicationModuleId2RevisionInfo_ = applicationModuleId2RevisionInfo;
            applicationModuleNotExistIds_ = CreateNotExistModuleIds(applicationModuleId2RevisionInfo_);

            drawingModuleId2RevisionInfo_ = drawingModuleId2RevisionInfo;
            drawingModuleNotExistIds_ = CreateNotExistModuleIds(drawingModuleId2RevisionInfo_);

            // This must come after all three fields are assigned, because CreateLatestChangeSetId
            // reads the fields rather than the parameters.
            LatestChangeSetId = this.CreateLatestChangeSetId();
            HasLatestChangeSetId = LatestChangeSetId == null ? false : true;
        }

        /// <summary>
        /// 任意のモジュールを表わすIDを指定して、リビジョン情報のDictionaryを取得します。
        /// </summary>
        /// <typeparam name="T">取得したいモジュールを表わすIDのクラスの型を表わします。</typeparam>
        /// <returns>モジュールIDとリビジョン情報のDictionaryを返却します。</returns>
        public IDictionary<T, RevisionInfo> GetModuleRevisionInfo<T>() where T : class
        {
            // The type must equal one of the three id types exactly. A type derived from one of
            // them fails the typeof comparison and throws. The as cast always succeeds here,
            // because T is then the dictionary's key type.
            IDictionary<T, RevisionInfo> obj = null;
            if (typeof(T) == typeof(ClassModuleId))
            {
                obj = classModuleId2RevisionInfo_ as IDictionary<T, RevisionInfo>;
            }
            else if (typeof(T) == typeof(ApplicationModuleId))
            {
                obj = applicationModuleId2RevisionInfo_ as IDictionary<T, RevisionInfo>;
            }
            else if (typeof(T) == typeof(DrawingModuleId))
            {
                obj = drawingModuleId2RevisionInfo_ as IDictionary<T, RevisionInfo>;
            }
            else
            {
                // Any other type argument, such as string, throws an ArgumentException that names
                // the type.
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            // Returns the stored dictionary itself, not a copy, so changes made through it alter
            // the container.
            return obj;
        }

        /// <summary>
        /// 任意のモジュールを表わすIDを指定して、Idが存在しなかったモジュールのコレクションを取得します。
        /// </summary>
        /// <typeparam name="T">取得したいモジュールを表わすIDのクラスの型を表わします。</typeparam>
        /// <returns>指定したモジュールIDが存在しなかったIDのコレクションを返却します。</returns>
        public IEnumerable<T> GetNotExistModuleIds<T>() where T : class
        {
            // Uses the same type dispatch as GetModuleRevisionInfo, but returns the ids whose
            // RevisionInfo was null.
            IEnumerable<T> obj = null;
            if (typeof(T) == typeof(ClassModuleId))
            {
                obj = classModuleNotExistIds_ as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(ApplicationModuleId))
            {
                obj = applicationModuleNotExistIds_ as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(DrawingModuleId))
            {
                obj = drawingModuleNotExistIds_ as IEnumerable<T>;
            }
            else
            {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            return obj;
        }

        /// <summary>
        /// Takes the maximum within each map first, then the maximum of those per-kind results.
        /// </summary>
        private ChangeSetId CreateLatestChangeSetId()
        {
            List<ChangeSetId> source = new List<ChangeSetId>
            {
                CreateLatestChangeSetId<ClassModuleId>(classModuleId2RevisionInfo_),
                CreateLatestChangeSetId<ApplicationModuleId>(applicationModuleId2RevisionInfo_),
                CreateLatestChangeSetId<DrawingModuleId>(drawingModuleId2RevisionInfo_),
            };

            // Drops the module kinds that had no non-null revision. If all three drop out, there
            // is no latest change set.
            IEnumerable<ChangeSetId> allowableRevisionInfos = source.Where(x => x != null);
            if (allowableRevisionInfos.Count() == 0)
            {
                return null;
            }

            // Example: if the class maximum is 12, the application map has only nulls, and the
            // drawing maximum is 30, the list is [12, null, 30], filtering leaves [12, 30], and
            // the result is ChangeSetId(30).
            long maxRevison = allowableRevisionInfos.Select(x => x.ToLong()).Max();
            return new ChangeSetId(maxRevison);
        }

        private static ChangeSetId CreateLatestChangeSetId<T>(IDictionary<T, RevisionInfo> id2RevisionInfo) where T : class
        {
            // Null values are skipped because they mark missing ids. A non-null RevisionInfo
            // always has a ChangeSetId, since its constructor rejects null. An empty or all-null
            // map returns null.
            IEnumerable<long> source = id2RevisionInfo.Where(x => x.Value != null).Select(x => x.Value.ChangeSetId.ToLong());
            if (source.Count() == 0)
            {
                return null;
            }

            return new ChangeSetId(source.Max());
        }

        private static IEnumerable<T> CreateNotExistModuleIds<T>(IDictionary<T, RevisionInfo> id2RevisionInfo) where T : class
        {
            // Selects the keys whose value is null. An empty map gives an empty sequence.
            return id2RevisionInfo.Where(x => x.Value == null).Select(x => x.Key);
        }
    }
}
