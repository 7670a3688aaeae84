/*
 * Sits at the top of change classification. Register routes each repository entry by its path to
 * the sub-set for IO lists, VP projects, RS projects, CI lists or IO profiles, and VP and RS
 * entries also go to the station-level FCS and HIS or SCS sets. After registration,
 * GetGenerationStatusFilesOfStation reads generation-status changes back from FCS or SCS through a
 * delegate table keyed by project type. SelectSystemStationIdList then reduces such records to
 * station IDs. Registration has to finish first, since the reads see only what the sub-sets hold
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.ChangedFile
{
    /// <summary>
    /// システム単位での変更点情報を保持するクラス
    /// </summary>
    public class SystemChangedFileSet : ISystemChangedFileSet
    {
        #region フィールド
        /// <summary>
        /// システムプロジェクト種別単位でのステーション変更点情報を供給する処理デリゲート ディクショナリ
        /// </summary>
        private readonly IDictionary<SystemProjectType, Func<ChangeActionType, ISystemChangedFileSet, IEnumerable<IStationChangedFileInfo>>> funcGetStnChangedFileInfosDic =
            new Dictionary<SystemProjectType, Func<ChangeActionType, ISystemChangedFileSet, IEnumerable<IStationChangedFileInfo>>>()
                    {
                        {SystemProjectType.VP,(changeActionType, sysChangedFileSet) =>{ return sysChangedFileSet.FCS.GetGenerationStatusFiles(changeActionType);} },
                        {SystemProjectType.RS,(changeActionType, sysChangedFileSet) =>{ return sysChangedFileSet.SCS.GetGenerationStatusFiles(changeActionType);} },
                    };
        #endregion

        #region プロパティ

        /// <summary>
        /// CIリストの変更点情報を取得
        /// </summary>
        public CIListChangedFileSet CIList
        {
            get;
            private set;
        }

        /// <summary>
        /// IOリストの変更点情報を取得
        /// </summary>
        public IOListChangedFileSet IOList
        {
            get;
            private set;
        }

        /// <summary>
        /// VPプロジェクトの変更点情報を取得
        /// </summary>
        public VPProjectChangedFileSet VPProject
        {
            get;
            private set;
        }

        /// <summary>
        /// FCSの変更点情報を取得
        /// </summary>
        public FCSChangedFileSet FCS
        {
            get;
            private set;
        }

        /// <summary>
        /// HISの変更点情報を取得
        /// </summary>
        public HISChangedFileSet HIS
        {
            get;
            private set;
        }

        /// <summary>
        /// RSプロジェクトの変更点情報を取得
        /// </summary>
        public RSProjectChangedFileSet RSProject
        {
            get;
            private set;
        }

        /// <summary>
        /// SCSの変更点情報を取得
        /// </summary>
        public SCSChangedFileSet SCS
        {
            get;
            private set;
        }

        /// <summary>
        /// IOプロファイルの変更点情報を取得
        /// </summary>
        public IOProfileChangedFileSet IOProfile
        {
            get;
            private set;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// システムの変更点情報を保持するクラスのインスタンスを初期化します
        /// </summary>
        public SystemChangedFileSet()
        {
            // All eight sub-sets are created here and only assigned here, so Register and the
            // readers may use them without null checks.
            this.IOList = new IOListChangedFileSet();
            this.VPProject = new VPProjectChangedFileSet();
            this.FCS = new FCSChangedFileSet();
            this.HIS = new HISChangedFileSet();
            this.RSProject = new RSProjectChangedFileSet();
            this.SCS = new SCSChangedFileSet();
            this.CIList = new CIListChangedFileSet();
            this.IOProfile = new IOProfileChangedFileSet();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 変更されているファイルのパスを管理クラスへ処理を委譲します
        /// </summary>
        /// <param name="changedFile">ファイル情報</param>
        /// <exception cref="ArgumentNullException">changedFile が null だった場合</exception>
        public void Register(RepositoryEntryInfo changedFile)
        {
            // The null check runs first because every path test below reads changedFile.Path.
            if (changedFile == null)
            {
                throw new ArgumentNullException("changedFile");
            }

            // Path tests are tried in this order and only the first match registers; an entry
            // matching none of the five is dropped.
            if (changedFile.Path.IndicatesSystemIOList())
            {
                this.IOList.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesSystemVP())
            {
                // A VP entry is offered to the project set and then to FCS and HIS, so the same
                // entry may be recorded by more than one set.
                this.VPProject.Register(changedFile);

                this.FCS.Register(changedFile);
                this.HIS.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesSystemRS())
            {
                // RS entries likewise go to both the RS project set and SCS.
                this.RSProject.Register(changedFile);

                this.SCS.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesCIList())
            {
                this.CIList.Register(changedFile);
            }
            else if (changedFile.Path.IndicatesIOProfile())
            {
                this.IOProfile.Register(changedFile);
            }
        }

        /// <summary>
        /// 生成状態ファイルの変更があったステーションを取得します
        /// </summary>
        /// <param name="sysPjtType">システムプロジェクト種別</param>
        /// <returns>ステーション変更点情報</returns>
        public IEnumerable<IStationChangedFileInfo> GetGenerationStatusFilesOfStation(SystemProjectType sysPjtType)
        {
            // The table has entries only for VP, which reads from FCS, and RS, which reads from
            // SCS; any other project type makes the indexer throw KeyNotFoundException.
            var getStnChangedFileInfos = this.funcGetStnChangedFileInfosDic[sysPjtType];

            var stnChangedFileInfos = new List<IStationChangedFileInfo>();
            // Enum.GetValues yields every ChangeActionType value in ascending order of its
            // underlying value, so the results are grouped by action in that order.
            foreach (ChangeActionType changeActionType in Enum.GetValues(typeof(ChangeActionType)))
            {
                // Passing this lets the stored delegate read this instance's FCS or SCS at call
                // time.
                stnChangedFileInfos.AddRange(getStnChangedFileInfos(changeActionType, this));
            }
            // A filled list is returned, so registrations made later do not change it.
            return stnChangedFileInfos;
        }

        /// <summary>
        /// 変更のあったステーションＩＤリストを取得します
        /// </summary>
        /// <param name="changeFileInfoList">変更ファイル情報リスト</param>
        /// <returns>システムステーションＩＤのリスト</returns>
        /// <exception cref="ArgumentNullException">必須パラメータがNULLの場合</exception>
        public static IEnumerable<SystemStationId> SelectSystemStationIdList(IEnumerable<IStationChangedFileInfo> changeFileInfoList)
        {
            ArgumentChecker.CheckNull(changeFileInfoList, "changeFileInfoList");

            // Select and Distinct are lazy: the IDs are built when the result is enumerated, and
            // duplicates are removed by SystemStationId equality. Two changed files in the same
            // station therefore yield one ID when their IDs compare equal.
            return changeFileInfoList.Select(x => new SystemStationId(x.SystemProjectId, x.StationName)).Distinct();
        }

        #endregion
    }
}
