/*
 * Builds the descriptive record of one system project from its id, name, comment, location and URP
 * set. Every value is assigned once in the constructor and has a private setter. None of the
 * arguments is checked, so nulls are stored as given.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// システムプロジェクト情報クラスです。
    /// </summary>
    public partial class SystemProjectInfo : ISystemProjectInfo
    {
        #region ISystemProjectInfo プロパティ

        /// <summary>
        /// 関連するURP を取得、または設定します。
        /// </summary>
        public ISystemProjectUrpSet RelatedUrpSet { get; private set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">プロジェクトのID。</param>
        /// <param name="name">プロジェクトの名前。</param>
        /// <param name="comment">プロジェクトのコメント。</param>
        /// <param name="location">プロジェクトのファイルパス。</param>
        /// <param name="urpSet">URP セット。</param>
        public SystemProjectInfo(SystemProjectId id, SystemProjectName name, string comment, string location, ISystemProjectUrpSet urpSet)
        {
            this.Id = id;
            this.Name = name;
            this.Comment = comment;
            this.LocationOfSystemProject = location;
            // RelatedUrpSet is a set of URPs, unlike the single RelatedUrp held by the RS project
            // info.
            this.RelatedUrpSet = urpSet;
        }
        #endregion

    }
}
