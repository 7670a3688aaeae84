using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// RSプロジェクト情報クラスです。
    /// </summary>
    public class RSSystemProjectInfo : IRSSystemProjectInfo
    {
        #region ISystemProjectInfo プロパティ

        /// <summary>
        /// ID を取得、または設定します。
        /// </summary>
        public SystemProjectId Id { get; private set; }

        /// <summary>
        /// プロジェクト名を取得、または設定します。
        /// </summary>
        public SystemProjectName Name { get; private set; }

        /// <summary>
        /// コメントを取得、または設定します。
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// システムプロジェクトが存在する参照リポジトリ内での場所を取得、または設定します。
        /// </summary>
        public string LocationOfSystemProject { get; private set; }

        /// <summary>
        /// 関連するURPを取得、または設定します。
        /// </summary>
        public Urp RelatedUrp { get; private set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">RSプロジェクトのID。</param>
        /// <param name="name">RSプロジェクトの名前。</param>
        /// <param name="comment">RSプロジェクトのコメント。</param>
        /// <param name="location">RSプロジェクトが存在する場所。</param>
        /// <param name="relatedUrp">関連するURP。</param>
        public RSSystemProjectInfo(SystemProjectId id, SystemProjectName name, string comment, string location, Urp relatedUrp)
        {
            // Values are stored as given, with no null checks; equality depends on Id, which must
            // be set.
            this.Id = id;
            this.Name = name;
            this.Comment = comment;
            this.LocationOfSystemProject = location;
            this.RelatedUrp = relatedUrp;
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// 指定したオブジェクトが現在のオブジェクトと等しいかどうかを返します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns> 指定したオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // Compared by Id only. A SystemProjectInfo with the same Id is not equal, since the
            // type is checked with as.
            var item = obj as RSSystemProjectInfo;
            if (item == null)
            {
                return false;
            }

            return this.Id.Equals(item.Id);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュ コード。</returns>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
        #endregion
    }
}
